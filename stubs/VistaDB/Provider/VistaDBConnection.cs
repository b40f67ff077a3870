// Stand-in for VistaDB.Provider.VistaDBConnection (VistaDB is not served): the database file is a
// SQLite file, opened through Mono.Data.Sqlite. A genuine VistaDB file is refused.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;
using VistaDB.DDA;

namespace VistaDB.Provider
{
    public class VistaDBConnection : DbConnection
    {
        private const string SqliteHeader = "SQLite format 3\0";

        private string _ConnectionString = "";
        private SqliteConnection _Inner = new SqliteConnection();
        private Dictionary<string, Type> _ColumnTypes = null;

        static VistaDBConnection()
        {
            SqliteFunction.RegisterFunction(typeof(DateDiffFunction));
            SqliteFunction.RegisterFunction(typeof(DatePartFunction));
        }

        public VistaDBConnection()
        {
        }

        public VistaDBConnection(string pConnectionString)
        {
            ConnectionString = pConnectionString;
        }

        public override string ConnectionString
        {
            get { return _ConnectionString; }
            set
            {
                _ConnectionString = value ?? "";
                VistaDBConnectionStringBuilder lBuilder = new VistaDBConnectionStringBuilder(_ConnectionString);
                // The password is dropped: the SQLite library here has no encryption.
                _Inner.ConnectionString = string.Format("Data Source={0};Version=3;DateTimeFormat=ISO8601;Default Timeout={1};FailIfMissing=True",
                    lBuilder.DataSource, lBuilder.ConnectTimeout);
            }
        }

        public override string DataSource
        {
            get { return new VistaDBConnectionStringBuilder(_ConnectionString).DataSource; }
        }

        public override string Database
        {
            get { return DataSource; }
        }

        public override string ServerVersion
        {
            get { return _Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _Inner.State; }
        }

        internal SqliteConnection Inner
        {
            get { return _Inner; }
        }

        public override void Open()
        {
            string lPath = DataSource;
            if (!File.Exists(lPath))
                throw new VistaDBDatabaseException(string.Format("Database file not found: {0}", lPath));

            byte[] lHead = new byte[SqliteHeader.Length];
            int lRead;
            using (FileStream lStream = File.OpenRead(lPath))
                lRead = lStream.Read(lHead, 0, lHead.Length);
            if (lRead > 0 && Encoding.ASCII.GetString(lHead, 0, lRead) != SqliteHeader)
                throw new VistaDBDatabaseException(string.Format(
                    "{0} is not a SQLite database. It is probably a genuine VistaDB file, which this build cannot read; " +
                    "move it away and make a new database from memdbfee.sql (see README).", lPath));

            _Inner.Open();
        }

        public override void Close()
        {
            _Inner.Close();
        }

        public override void ChangeDatabase(string pDatabaseName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetSchema(string pCollectionName)
        {
            return _Inner.GetSchema(pCollectionName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel pIsolationLevel)
        {
            return _Inner.BeginTransaction(pIsolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new VistaDBCommand("", this);
        }

        protected override void Dispose(bool pDisposing)
        {
            if (pDisposing) _Inner.Dispose();
            base.Dispose(pDisposing);
        }

        /// <summary>
        /// Declared type of every table column by column name (names carry a per-table prefix, so
        /// they are nearly unique); used to type computed result columns that reuse a column name.
        /// </summary>
        internal Dictionary<string, Type> ColumnTypes
        {
            get
            {
                if (_ColumnTypes == null)
                {
                    Dictionary<string, Type> lTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                    using (SqliteCommand lCommand = new SqliteCommand(
                        "select p.name, p.type from sqlite_master m, pragma_table_info(m.name) p where m.type = 'table'", _Inner))
                    using (SqliteDataReader lReader = lCommand.ExecuteReader())
                    {
                        while (lReader.Read())
                        {
                            Type lType = ResultTypes.FromDeclared(lReader.GetString(1));
                            if (lType != null) lTypes[lReader.GetString(0)] = lType;
                        }
                    }
                    _ColumnTypes = lTypes;
                }
                return _ColumnTypes;
            }
        }

        internal void SchemaChanged()
        {
            _ColumnTypes = null;
        }
    }
}
