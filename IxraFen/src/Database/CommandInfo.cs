using System;
using System.Collections.Generic;

namespace IxraFen.Database
{
    using System.Data;

    public enum CommandType
    {
        DataTable
        , ExecuteNonQuery
        , ExecuteScalar
        , Cached = DataTable
        , Text = ExecuteNonQuery, Execute = ExecuteNonQuery, PrepareText = ExecuteNonQuery, StoreProcedure = ExecuteNonQuery
        , Insert = ExecuteNonQuery, NonQuery = ExecuteNonQuery, Write = ExecuteNonQuery
    }

    /// <summary>
    /// One SQL command together with its execution outcome. DBController fills the result and error
    /// fields in place.
    /// </summary>
    public class CommandInfo
    {
        /// <summary>
        /// 要執行的 SQL 指令
        /// </summary>
        public string CommandText = "";

        /// <summary>
        /// 執行的型態
        /// </summary>
        public CommandType Type = CommandType.DataTable;

        /// <summary>
        /// 是否得到 AutoID，如果此項為 true，則 ResultAutoID 才有值
        /// </summary>
        public bool UseAutoID = false;

        /// <summary>
        /// SQL 指令參數
        /// </summary>
        public List<IDbDataParameter> ParameterList = new List<IDbDataParameter>();

        /// <summary>
        /// 執行後影響的資料列數量
        /// </summary>
        public int AffectedCount = -1;

        /// <summary>
        /// 當指令型態為 DataTable 時，此項才有值
        /// </summary>
        public DataTable ResultDataTable = null;

        /// <summary>
        /// 當指令型態為 ExecuteScalar 時，此項才有值
        /// </summary>
        public object ResultObject = null;

        /// <summary>
        /// 執行後的 AutoID，當 UseAutoID 為 true 時，此項才有值
        /// </summary>
        public long ResultAutoID = -1;

        /// <summary>
        /// 是否有錯誤發生
        /// </summary>
        public bool IsError = false;

        /// <summary>
        /// 錯誤來源
        /// </summary>
        public string ErrorSource = "";

        /// <summary>
        /// 錯誤訊息
        /// </summary>
        public string ErrorMessage = "";

        public CommandInfo()
        {
        }

        public CommandInfo(string pCommandText, CommandType pType, bool pUseAutoID = false)
        {
            CommandText = pCommandText;
            Type = pType;
            UseAutoID = pUseAutoID;
        }
    }
}
