/*
 * Wraps one ADO.NET connection behind a provider chosen at Init and runs batches of CommandInfo
 * objects on it. Init, from a DatabaseInfo or a ready connection string, picks the
 * IDatabaseConnection implementation and creates the connection; until that succeeds, Execute
 * returns false. Fill, ExecuteQuery, ExecuteScalar, GetSystemDateTime and BackupDatabase each wrap
 * their SQL in a CommandInfo and go through Execute(List). Execute holds a lock, opens the
 * connection for the whole batch if it was closed, runs each command by its Type, and writes
 * results or errors back into that CommandInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxraFen.Database
{
    using System.Data;

    public enum DatabaseType
    {
        VistaDB
        , MSSql
        , MySql
        , SQLServer = MSSql
        , Server = MSSql
        , SingleStore = MSSql
    }

    public class DBController
    {
        private IDatabaseConnection _DatabaseConnection = null;
        private IDbConnection _Connection = null;
        private DatabaseType _Type = DatabaseType.VistaDB;

        /// <summary>
        /// This lock belongs to the instance and is shared by every Execute call. _Executing marks
        /// a batch in progress so that a nested call on the same thread can be refused.
        /// </summary>
        private object LockObject = new object();
        private bool _Executing = false;

        public void Init(DatabaseInfo pDatabaeInfo)
        {
            string _ConnectionString = "";

            DatabaseType _Databasetype = DatabaseType.MSSql;

            // TryParse here is case-sensitive and also accepts numeric strings. On failure it sets
            // the out value to default(DatabaseType), which is VistaDB (0), replacing the MSSql
            // start value. For example, "SqlServer" does not match the member SQLServer and ends
            // up as VistaDB.
            Enum.TryParse<DatabaseType>(pDatabaeInfo.Type, out _Databasetype);

            switch (_Databasetype)
            {
                case DatabaseType.VistaDB:
                    _ConnectionString = new Connection.VistaDBConnection().BuildConnectionString(pDatabaeInfo);
                    break;
                case DatabaseType.MSSql:
                    _ConnectionString = new Connection.MSSqlConnection().BuildConnectionString(pDatabaeInfo);
                    break;
                // MySql leaves the connection string empty, so the overload below returns at once
                // and the controller stays uninitialized.
                case DatabaseType.MySql:
                    //Not implement
                    break;
                default:
                    break;
            }
            
            Init(_ConnectionString, _Databasetype);
        }

        /// <summary>
        /// 初始化資料庫
        /// </summary>
        /// <param name="pConnectionString">連線字串</param>
        /// <param name="pType">資料庫類型 (參考 DatabaseType)</param>
        public void Init(string pConnectionString, DatabaseType pType)
        {
            // Does nothing unless Main.IsReady is true. An Init before that point leaves no
            // connection, and every Execute then returns false.
            if (Main.IsReady == false) return;

            if (string.IsNullOrEmpty(pConnectionString)) return;

            _Type = pType;

            switch (pType)
            {
                case DatabaseType.VistaDB:
                    _DatabaseConnection = new Connection.VistaDBConnection();
                    break;
                case DatabaseType.MSSql:
                    _DatabaseConnection = new Connection.MSSqlConnection();
                    break;
                case DatabaseType.MySql:
                    //Not implement
                    break;
                default:
                    break;
            }

            if (_DatabaseConnection != null)
            {
                // The connection is only created here, not opened; Execute and Open open it on
                // demand.
                _Connection = _DatabaseConnection.GetConnection(pConnectionString);
            }
        }

        /// <summary>
        /// 取得目前的 IDbConnection 物件
        /// </summary>
        /// <returns></returns>
        public IDbConnection GetConnection()
        {
            return _Connection;
        }

        /// <summary>
        /// 開啟資料庫連線，搭配 using 使用
        /// </summary>
        /// <example>
        /// using (Open())
        /// {
        ///     using (_DatabaseConnection.GetCommand(string.Format("delete from [Table] where ID = {0}", pID), _Connection))
        ///     {
        ///         _Command.ExecuteNonQuery();
        ///     }
        /// }
        /// </example>
        /// <returns>IDispose 物件</returns>
        public ConnectionOpen Open()
        {
            // The returned object closes the connection on Dispose only if this call opened it.
            // Nested Open blocks and the Execute calls inside them therefore reuse one open
            // connection.
            return new ConnectionOpen(_Connection);
        }

        /// <summary>
        /// 開啟資料庫連線並自動關閉
        /// </summary>
        /// <example>
        /// Open(_Controller =>
        /// {
        ///     using (_DatabaseConnection.GetCommand(string.Format("delete from [Table] where ID = {0}", pID), _Connection))
        ///     {
        ///         _Command.ExecuteNonQuery();
        ///     }
        /// });
        /// </example>
        /// <param name="pAction">回傳目前 IDbConnection 的 System.Action 動作</param>
        public void Open(Action<DBController> pAction)
        {
            using (new ConnectionOpen(_Connection))
            {
                pAction(this);
            }
        }

        /// <summary>
        /// 填滿並回傳 DataTable 的資料
        /// </summary>
        /// <param name="pCommandText">SQL 指令字串</param>
        /// <returns></returns>
        public virtual DataTable Fill(string pCommandText)
        {
            CommandInfo _CommandInfo = new CommandInfo(pCommandText, CommandType.DataTable, false);

            Execute(_CommandInfo);

            // Null when the command fails or the query returns no result set.
            return _CommandInfo.ResultDataTable;
        }

        /// <summary>
        /// 執行 Query 語法
        /// </summary>
        /// <param name="pCommandText">SQL 指令字串</param>
        public virtual bool ExecuteQuery(string pCommandText)
        {
            CommandInfo _CommandInfo = new CommandInfo(pCommandText, CommandType.ExecuteNonQuery, false);

            return Execute(_CommandInfo);
        }

        /// <summary>
        /// 執行 Query 語法
        /// </summary>
        /// <param name="pCommandText">SQL 指令字串</param>
        /// <param name="pParameterList">參數陣列，影響這個 SQL 指令所需要傳入的值</param>
        public virtual bool ExecuteQuery(string pCommandText, params IDbDataParameter[] pParameterList)
        {
            CommandInfo _CommandInfo = new CommandInfo(pCommandText, CommandType.ExecuteNonQuery, false);

            // An explicit null array keeps the empty list. GenerateParameter copies these
            // parameters into new ones, so the caller's objects are never attached to a command.
            if (pParameterList != null)
                _CommandInfo.ParameterList = new List<IDbDataParameter>(pParameterList);

            return Execute(_CommandInfo);
        }

        /// <summary>
        /// 執行 Scalar 語法
        /// </summary>
        /// <typeparam name="T">指定要回傳的值</typeparam>
        /// <param name="pCommandText">SQL 指令字串</param>
        /// <returns></returns>
        public virtual T ExecuteScalar<T>(string pCommandText)
        {
            return ExecuteScalar<T>(pCommandText, default(T));
        }

        /// <summary>
        /// 執行 Scalar 語法
        /// </summary>
        /// <typeparam name="T">指定要回傳的值</typeparam>
        /// <param name="pCommandText">SQL 指令字串</param>
        /// <param name="pDefaultValue">如果回傳的是 null 則回傳這個預設值</param>
        /// <returns></returns>
        public virtual T ExecuteScalar<T>(string pCommandText, T pDefaultValue)
        {
            CommandInfo _CommandInfo = new CommandInfo(pCommandText, CommandType.ExecuteScalar, false);

            Execute(_CommandInfo);

            // A failed command, which leaves ResultObject null, and a SQL NULL both end here with
            // pDefaultValue.
            if (_CommandInfo.ResultObject != null && _CommandInfo.ResultObject != DBNull.Value)
            {
                // This is an unboxing cast, so T must match the provider's returned type exactly.
                // A SQL int asked for as long throws InvalidCastException, and since this line is
                // outside Execute's try block, the exception reaches the caller.
                return (T)_CommandInfo.ResultObject;
            }
            else
            {
                return pDefaultValue;
            }
        }

        /// <summary>
        /// 執行 SQL 指令
        /// </summary>
        /// <param name="pCommand">SQL 指令</param>
        public virtual bool Execute(CommandInfo pCommand)
        {
            return Execute(new List<CommandInfo>(new CommandInfo[] { pCommand }));
        }

        /// <summary>
        /// 執行 SQL 指令
        /// </summary>
        /// <param name="pCommandList">SQL 指令集</param>
        public virtual bool Execute(List<CommandInfo> pCommandList)
        {
            // Without a successful Init the commands are left untouched, and none is marked
            // IsError.
            if (_Connection == null) return false;

            bool _Result = true;

            // A call that arrives while another thread's batch runs waits for the lock; only a
            // call nested inside a batch on the same thread returns false.
            lock (LockObject)
            {
                if (_Executing == true) return false;

                // Opening once around the whole batch keeps every command, including the identity
                // query after an insert, on one session.
                using (Open())
                {
                    _Executing = true;
                    // Commands run in list order. A failure is recorded on that CommandInfo and
                    // the loop moves on, so later commands still run.
                    pCommandList.ForEach(_CommandInfo =>
                    {
                        try
                        {
                            switch (_CommandInfo.Type)
                            {
                                case CommandType.DataTable:
                                    IDbDataAdapter _DataAdapter = _DatabaseConnection.GetDataAdapter();
                                    _DataAdapter.SelectCommand = _DatabaseConnection.GetCommand(_CommandInfo.CommandText, _Connection);
                                    GenerateParameter(_DataAdapter.SelectCommand, _CommandInfo);
                                    DataSet _DataSet = new DataSet();
                                    // Fill returns the number of rows added to the DataSet, which
                                    // becomes AffectedCount.
                                    _CommandInfo.AffectedCount = _DataAdapter.Fill(_DataSet);

                                    if (_DataSet.Tables.Count > 0)
                                    {
                                        _CommandInfo.ResultDataTable = _DataSet.Tables[0];
                                        // A DataTable can belong to only one DataSet, so it is
                                        // removed here before being handed out alone.
                                        _DataSet.Tables.Remove(_DataSet.Tables[0]);
                                    }

                                    break;
                                case CommandType.ExecuteNonQuery:

                                    IDbCommand _ExecuteNonQueryCommand = _DatabaseConnection.GetCommand(_CommandInfo.CommandText, _Connection);
                                    GenerateParameter(_ExecuteNonQueryCommand, _CommandInfo);
                                    _CommandInfo.AffectedCount = _ExecuteNonQueryCommand.ExecuteNonQuery();

                                    if (_CommandInfo.UseAutoID == true)
                                    {
                                        _ExecuteNonQueryCommand = _DatabaseConnection.GetCommand(_DatabaseConnection.GetAutoIDSql(), _Connection);
                                        // A NULL result, such as when no identity was made in the
                                        // session, makes Convert.ToInt64 throw. The command is
                                        // then marked failed even though its statement ran and
                                        // AffectedCount is set.
                                        _CommandInfo.ResultAutoID = Convert.ToInt64(_ExecuteNonQueryCommand.ExecuteScalar());
                                    }

                                    break;
                                case CommandType.ExecuteScalar:
                                    IDbCommand _ExecuteScalarCommand = _DatabaseConnection.GetCommand(_CommandInfo.CommandText, _Connection);
                                    GenerateParameter(_ExecuteScalarCommand, _CommandInfo);
                                    _CommandInfo.ResultObject = _ExecuteScalarCommand.ExecuteScalar();

                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            _CommandInfo.IsError = true;
                            _CommandInfo.ErrorMessage = ex.Message;
                            _CommandInfo.ErrorSource = ex.Source;

                            // One failure makes the whole batch return false; callers check
                            // IsError on each CommandInfo to find which ones failed.
                            _Result = false;
                        }
                    });
                    _Executing = false;
                }
            }

            return _Result;
        }
        
        public IDbDataParameter GetParameter()
        {
            // Requires a prior Init, because _DatabaseConnection is null until then.
            return _DatabaseConnection.GetParameter();
        }

        public IDbDataParameter GetParameter(string pName, DbType pType, object pValue)
        {
            return _DatabaseConnection.GetParameter(pName, pType, pValue);
        }

        private void GenerateParameter(IDbCommand pCommand, CommandInfo pCommandInfo)
        {
            // Only name, DbType and value are copied into parameters the command creates itself.
            // Direction, Size and other settings on the source do not carry over, and output
            // values are not written back.
            if (pCommandInfo.ParameterList.Count > 0)
            {
                pCommandInfo.ParameterList.ForEach(_Parameter =>
                {
                    IDbDataParameter _NewParameter = pCommand.CreateParameter();
                    _NewParameter.ParameterName = _Parameter.ParameterName;
                    _NewParameter.DbType = _Parameter.DbType;
                    _NewParameter.Value = _Parameter.Value;
                    pCommand.Parameters.Add(_NewParameter);
                });

            }
        }

        /// <summary>
        /// 取得系統日期時間
        /// </summary>
        /// <returns></returns>
        public DateTime GetSystemDateTime()
        {
            // A failed query gives default(DateTime), which is DateTime.MinValue, rather than an
            // exception.
            return ExecuteScalar<DateTime>(_DatabaseConnection.GetCurrentDateTime());
        }

        public string GetPaging(int pPageIndex, int pPageSize)
        {
            return _DatabaseConnection.GetPaging(pPageIndex, pPageSize);
        }

        public bool BackupDatabase(string pDatabase, string pFilePath)
        {
            string _SQL = _DatabaseConnection.GetBackupSql(pDatabase, pFilePath);
            // Providers without backup SQL return an empty string, so the call returns false
            // without touching the database.
            if (string.IsNullOrEmpty(_SQL) == false) return ExecuteQuery(_SQL);
            return false;
        }
    }
}
