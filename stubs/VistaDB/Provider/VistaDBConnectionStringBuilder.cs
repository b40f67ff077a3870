// Stand-in for VistaDB.Provider.VistaDBConnectionStringBuilder (VistaDB is not served): holds the
// database file path, password and timeout that IxraFen's VistaDBConnection sets.
using System;
using System.Data.Common;

namespace VistaDB.Provider
{
    public class VistaDBConnectionStringBuilder : DbConnectionStringBuilder
    {
        public VistaDBConnectionStringBuilder()
        {
        }

        public VistaDBConnectionStringBuilder(string pConnectionString)
        {
            ConnectionString = pConnectionString;
        }

        public string DataSource
        {
            get { return Get("Data Source"); }
            set { this["Data Source"] = value; }
        }

        public string Password
        {
            get { return Get("Password"); }
            set { this["Password"] = value; }
        }

        /// <summary>
        /// Seconds to wait for a file locked by another process (SQLite's busy timeout).
        /// </summary>
        public int ConnectTimeout
        {
            get { string lValue = Get("Connect Timeout"); return lValue == "" ? 15 : Convert.ToInt32(lValue); }
            set { this["Connect Timeout"] = value; }
        }

        private string Get(string pKey)
        {
            object lValue;
            return TryGetValue(pKey, out lValue) && lValue != null ? lValue.ToString() : "";
        }
    }
}
