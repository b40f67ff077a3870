/*
 * Supplies the SQL Server side of IDatabaseConnection: a connection string, SqlClient connection,
 * command, adapter and parameter objects, and the SQL text DBController runs for the last
 * identity, the server clock, backups and paging. It keeps no state, and each method returns a new
 * object or string.
 */
using System;

namespace IxraFen.Database.Connection
{
    using System.Data;
    using System.Data.SqlClient;


    public class MSSqlConnection : IDatabaseConnection
    {
        public string BuildConnectionString(DatabaseInfo pDatabaeInfo)
        {
            return BuildConnectionString(pDatabaeInfo.Server, pDatabaeInfo.Database, pDatabaeInfo.User, pDatabaeInfo.Password, null);
        }

        /// <summary>
        /// SqlConnectionStringBuilder quotes and escapes each value, so a password containing ';'
        /// or '=' still gives one well-formed key. pExtra is not read. ConnectTimeout is in
        /// seconds, so opening gives up after 10.
        /// </summary>
        public string BuildConnectionString(string pServer, string pDatabase, string pUser, string pPassword, object pExtra)
        {
            SqlConnectionStringBuilder _Builder = new SqlConnectionStringBuilder();

            _Builder.DataSource = pServer;
            _Builder.InitialCatalog = pDatabase;
            _Builder.UserID = pUser;
            _Builder.Password = pPassword;
            _Builder.ConnectTimeout = 10;

            return _Builder.ConnectionString;
        }

        /// <summary>
        /// 建立 SQLServer 連線物件
        /// </summary>
        /// <param name="pConnectionString">SQLServer 連線字串</param>
        /// <returns>IDbConnection 物件</returns>
        public IDbConnection GetConnection(string pConnectionString)
        {
            return new SqlConnection(pConnectionString);
        }

        /// <summary>
        /// 取得 SQLServer SQL 指令操作物件
        /// </summary>
        /// <param name="pCommandText">指令字串</param>
        /// <returns>IDbCommand 物件</returns>
        public IDbCommand GetCommand(string pCommandText)
        {
            return new SqlCommand(pCommandText);
        }

        /// <summary>
        /// 取得 SQLServer SQL 指令操作物件
        /// </summary>
        /// <param name="pCommandText">指令字串</param>
        /// <param name="pConnection">SQLServer 連線物件</param>
        /// <returns>IDbCommand 物件</returns>
        public IDbCommand GetCommand(string pCommandText, IDbConnection pConnection)
        {
            return new SqlCommand(pCommandText, pConnection as SqlConnection);
        }

        /// <summary>
        /// 取得 SQLServer 資料轉換器物件
        /// </summary>
        /// <returns>IDbDataAdapter 物件</returns>
        public IDbDataAdapter GetDataAdapter()
        {
            return new SqlDataAdapter();
        }

        public IDbDataParameter GetParameter()
        {
            return new SqlParameter();
        }

        public IDbDataParameter GetParameter(string pName, DbType pType, object pValue)
        {
            SqlParameter _Parameter = new SqlParameter();
            _Parameter.ParameterName = pName;
            _Parameter.DbType = pType;
            _Parameter.Value = pValue;

            return _Parameter;
        }

        public string GetAutoIDSql()
        {
            // @@IDENTITY is the last identity value made in the current session, in any scope. It
            // must therefore run on the same open connection right after the insert, as
            // DBController.Execute does.
            return "select @@IDENTITY";
        }

        public string GetCurrentDateTime()
        {
            return "select getdate()";
        }

        public string GetBackupSql(string pDatabase, string pFilePath)
        {
            // Closing brackets are doubled inside the [ ] identifier and single quotes inside the
            // N'' literal, so neither value ends its quoting early. Null becomes an empty string.
            return string.Format("backup database [{0}] to disk=N'{1}'", (pDatabase ?? "").Replace("]", "]]"), (pFilePath ?? "").Replace("'", "''"));
        }

        public string GetPaging(int pPageIndex, int pPageSize)
        {
            if (pPageIndex <= 0) pPageIndex = 1;

            // Rows skipped are pPageSize × (pPageIndex − 1), and a page index of zero or below
            // counts as 1. Page 3 of 20 gives " offset 40 rows fetch next 20 rows only ". SQL
            // Server accepts this clause only after an ORDER BY in the caller's query.
            return string.Format(" offset {0} rows fetch next {1} rows only ", pPageSize * (pPageIndex - 1), pPageSize);
        }
    }
}
