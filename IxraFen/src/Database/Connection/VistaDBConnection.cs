/*
 * Is the VistaDB counterpart of the SQL Server class: it builds a file-based connection string and
 * returns VistaDB provider objects to DBController, keeping no state. Backup and paging SQL are
 * empty strings, so DBController.BackupDatabase returns false and GetPaging adds nothing to a
 * query.
 */
namespace IxraFen.Database.Connection
{
    using System.Data;
    using VistaDB.DDA;
    using VistaDB.Provider;

    public class VistaDBConnection : IDatabaseConnection
    {
        public string BuildConnectionString(DatabaseInfo pDatabaeInfo)
        {
            return BuildConnectionString(pDatabaeInfo.Server, pDatabaeInfo.Database, pDatabaeInfo.User, pDatabaeInfo.Password, null);
        }

        /// <summary>
        /// Only pServer, used as DataSource, and pPassword reach the string. pDatabase, pUser and
        /// pExtra are not read. The timeout is 15 seconds.
        /// </summary>
        public string BuildConnectionString(string pServer, string pDatabase, string pUser, string pPassword, object pExtra)
        {
            VistaDBConnectionStringBuilder _Builder = new VistaDBConnectionStringBuilder();

            _Builder.DataSource = pServer;
            _Builder.Password = pPassword;
            _Builder.ConnectTimeout = 15;

            return _Builder.ConnectionString;
        }

        /// <summary>
        /// 建立 VistaDB 連線物件
        /// </summary>
        /// <param name="pConnectionString">VistaDB 連線字串</param>
        /// <returns>IDbConnection 物件</returns>
        public IDbConnection GetConnection(string pConnectionString)
        {
            // Inside this class the simple name VistaDBConnection means this class, so the
            // provider type is written with its full namespace.
            return new VistaDB.Provider.VistaDBConnection(pConnectionString);
        }

        /// <summary>
        /// 取得 VistaDB SQL 指令操作物件
        /// </summary>
        /// <param name="pCommandText">指令字串</param>
        /// <returns>IDbCommand 物件</returns>
        public IDbCommand GetCommand(string pCommandText)
        {
            return new VistaDBCommand(pCommandText);
        }

        /// <summary>
        /// 取得 VistaDB SQL 指令操作物件
        /// </summary>
        /// <param name="pCommandText">指令字串</param>
        /// <param name="pConnection">VistaDB 連線物件</param>
        /// <returns>IDbCommand 物件</returns>
        public IDbCommand GetCommand(string pCommandText, IDbConnection pConnection)
        {
            // A connection from any other provider makes the as cast null, which leaves the
            // command with no connection.
            return new VistaDBCommand(pCommandText, pConnection as VistaDB.Provider.VistaDBConnection);
        }

        /// <summary>
        /// 取得 VistaDB 資料轉換器物件
        /// </summary>
        /// <returns>IDbDataAdapter 物件</returns>
        public IDbDataAdapter GetDataAdapter()
        {
            return new VistaDBDataAdapter();
        }

        public IDbDataParameter GetParameter()
        {
            return new VistaDBParameter();
        }

        public IDbDataParameter GetParameter(string pName, DbType pType, object pValue)
        {
            VistaDBParameter _Parameter = new VistaDBParameter();
            _Parameter.ParameterName = pName;
            _Parameter.DbType = pType;
            _Parameter.Value = pValue;

            return _Parameter;
        }

        public string GetAutoIDSql()
        {
            // Returns the same identity and clock query text as the SQL Server class.
            return "select @@IDENTITY";
        }

        public string GetCurrentDateTime()
        {
            return "select getdate()";
        }

        public string GetBackupSql(string pDatabase, string pFilePath)
        {
            // An empty string makes DBController.BackupDatabase return false without running
            // anything.
            return "";
        }

        public string GetPaging(int pPageIndex, int pPageSize)
        {
            // An empty string here means that appending the result to a query leaves the query
            // unchanged.
            return "";
        }
    }
}
