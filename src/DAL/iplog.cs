using System.Collections.Generic;

namespace RouterRedial.DAL
{
    /// <summary>
    /// The WAN addresses that came back since the last Clear.
    /// </summary>
    public class iplog
    {
        private readonly HashSet<string> ips = new HashSet<string>();

        /// <summary>
        /// Whether ip came back before; it is remembered from now on.
        /// </summary>
        public bool Exists(string ip)
        {
            lock (ips)
            {
                return !ips.Add(ip);
            }
        }

        public void Clear()
        {
            lock (ips)
            {
                ips.Clear();
            }
        }
    }
}
