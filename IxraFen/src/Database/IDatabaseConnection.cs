namespace IxraFen.Database
{
    using System.Data;

    /// <summary>
    /// The provider-specific pieces DBController needs: connections, commands, adapters,
    /// parameters, and SQL fragments for identity, time, backup and paging.
    /// </summary>
    public interface IDatabaseConnection
    {
        string BuildConnectionString(DatabaseInfo pDatabaeInfo);
        string BuildConnectionString(string pServer, string pDatabase, string pUser, string pPassword, object pExtra);

        /// <summary>
        /// 建立 DB 連線物件
        /// </summary>
        /// <param name="pConnectionString">DB 連線字串</param>
        /// <returns>IDbConnection 物件</returns>
        IDbConnection GetConnection(string pConnectionString);

        /// <summary>
        /// 取得 DB SQL 指令操作物件
        /// </summary>
        /// <param name="pCommandText">指令字串</param>
        /// <returns>IDbCommand 物件</returns>
        IDbCommand GetCommand(string pCommandText);

        /// <summary>
        /// 取得 DB SQL 指令操作物件
        /// </summary>
        /// <param name="pCommandText">指令字串</param>
        /// <param name="pConnection">DB 連線物件</param>
        /// <returns>IDbCommand 物件</returns>
        IDbCommand GetCommand(string pCommandText, IDbConnection pConnection);

        /// <summary>
        /// 取得 DB 資料轉換器物件
        /// </summary>
        /// <returns>IDbDataAdapter 物件</returns>
        IDbDataAdapter GetDataAdapter();

        IDbDataParameter GetParameter();
        IDbDataParameter GetParameter(string pName, DbType pType, object pValue);

        //取得主鍵的 ID 所需要執行的 SQL
        string GetAutoIDSql();

        //取得系統時間的 SQL
        string GetCurrentDateTime();

        //取得備份資料庫的 SQL
        string GetBackupSql(string pDatabase, string pFilePath);

        /// <summary>
        /// Returns a clause to append to a query. An empty string means paging is not supported.
        /// </summary>
        string GetPaging(int pPageIndex, int pPageSize);
    }
}
