/*
 * Runs SQL against the SQLite file that connectionString names, opening a new connection for each
 * call and closing it on return. ExecuteSql binds the given parameters and returns the count of
 * affected rows; Query returns a new DataSet holding one table named "ds".
 */
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace RouterRedial.DAL
{
    /// <summary>
    /// Runs SQL on RouterRedial.db3 beside the program, the file that Main creates.
    /// </summary>
    public static class DbHelperSQLite
    {
        public static string connectionString = "Data Source=" + Path.Combine(Application.StartupPath, "RouterRedial.db3");

        public static int ExecuteSql(string SQLString, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(SQLString, connection))
            {
                cmd.Parameters.AddRange(cmdParms);
                connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public static DataSet Query(string SQLString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                DataSet ds = new DataSet();
                // Fill opens the closed connection itself and closes it afterwards, which is why
                // Query has no Open call.
                new SQLiteDataAdapter(SQLString, connection).Fill(ds, "ds");
                return ds;
            }
        }
    }
}
