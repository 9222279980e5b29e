using System.Data;
using System.Data.SQLite;

namespace RouterRedial.DAL
{
    /// <summary>
    /// The setting table: skey, svalue and stext.
    /// </summary>
    public class setting
    {
        /// <summary>
        /// The rows that strWhere selects, every row for "".
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            string strSql = "select skey,svalue,stext from setting";
            if (strWhere.Trim() != "")
            {
                strSql += " where " + strWhere;
            }
            return DbHelperSQLite.Query(strSql);
        }

        /// <summary>
        /// Sets the key's svalue and keeps its stext; adds the row when the key has none.
        /// </summary>
        public bool Update(string skey, string svalue)
        {
            string strSql = "insert into setting(skey,svalue) values(@skey,@svalue) on conflict(skey) do update set svalue=excluded.svalue";
            return DbHelperSQLite.ExecuteSql(strSql, new SQLiteParameter("@skey", skey), new SQLiteParameter("@svalue", svalue)) > 0;
        }
    }
}
