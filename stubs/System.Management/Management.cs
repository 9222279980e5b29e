// Stand-in for WMI (System.Management), which Mono doesn't implement: only what
// Program.Detect32or64 calls. Its one answer is a Win32_Processor row whose AddressWidth is this
// machine's address width, a UInt16 as WMI gives it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ConnectionOptions
    {
    }

    public class ManagementScope
    {
        public ManagementScope(string path, ConnectionOptions options)
        {
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
        }
    }

    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
        }

        /// <summary>
        /// This stub ignores the scope and query and returns one fixed processor row, unlike real
        /// WMI, which runs the query against the named scope.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            ManagementObject processor = new ManagementObject();
            processor.properties["AddressWidth"] = (ushort)(Environment.Is64BitOperatingSystem ? 64 : 32);
            return new ManagementObjectCollection(new[] { processor });
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly ManagementObject[] rows;

        internal ManagementObjectCollection(ManagementObject[] rows)
        {
            this.rows = rows;
        }

        public IEnumerator GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }
}
