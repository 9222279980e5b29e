using System;
using System.Text.RegularExpressions;

namespace RouterRedial.Common
{
    public static class Utils
    {
        /// <summary>
        /// "" for null and DBNull, else the value's text.
        /// </summary>
        public static string ObjectToStr(object obj)
        {
            if (obj == null || obj == DBNull.Value)
            {
                return "";
            }
            return obj.ToString();
        }

        /// <summary>
        /// Whether the text is a dotted IPv4 address, four numbers from 0 to 255.
        /// </summary>
        public static bool IsIP(string ip)
        {
            return Regex.IsMatch(ip ?? "", @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
        }

        /// <summary>
        /// The number in the text, else defValue.
        /// </summary>
        public static int StrToInt(string str, int defValue)
        {
            int result;
            return int.TryParse(str, out result) ? result : defValue;
        }
    }
}
