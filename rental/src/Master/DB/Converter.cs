/*
 * Copies every base table of a single-file VistaDB database into the database reached through
 * Common.DBController, replacing what the destination table held, and reports progress through
 * events. ImportDataTable gets a controller from OpenSingleDatabase and reads the TABLES and
 * COLUMNS schema. For each table it builds one parameterized insert numbered from the filtered
 * column view and reads every source row into a CommandInfo. Only then does it truncate the
 * destination, switch identity insert around the inserts and run them. All work and every event
 * run synchronously on the caller's thread.
 */
using IxraFen.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace rental.Master.DB
{
    public class Converter
    {
        /// <summary>
        /// CurrentIndex is the 1-based number of the row just inserted into TableName, and
        /// TotalCount is the number of rows read for that table. TableFinished sends the row count
        /// in both fields.
        /// </summary>
        public class TableUpdateArgs : EventArgs
        {
            public string TableName = "";
            public int CurrentIndex = 0;
            public int TotalCount = 0;
        }
        /// <summary>
        /// If the single-file database cannot be opened, only ErrorMessage is set. An insert
        /// failure also carries the table name and the 1-based index of the failing row.
        /// </summary>
        public class ErrorArgs : EventArgs
        {
            public string ErrorMessage = "";
            public string TableName = "";
            public int CurrentIndex = 0;
        }

        /// <summary>
        /// Each event starts with an empty delegate, so Invoke works without a null check when no
        /// handler is attached.
        /// </summary>
        public event EventHandler<TableUpdateArgs> TableUpdate = delegate { };
        public event EventHandler<TableUpdateArgs> TableFinished = delegate { };
        public event EventHandler UpdateFinished = delegate { };
        public event EventHandler<ErrorArgs> UpdateError = delegate { };

        /// <summary>
        /// Proves the single-file connection works by opening it once and disposing the result at
        /// once. The controller comes back closed, and any exception from that open yields null
        /// instead.
        /// </summary>
        public DBController OpenSingleDatabase()
        {
            DatabaseInfo _DBInfo = Common.GetSingleDatabaseInfo();
            DBController _Controller = new DBController();
            _Controller.Init(_DBInfo);
            try
            {
                using (_Controller.Open()) { }
            }
            catch (Exception) { return null; }

            return _Controller;
        }

        public void ImportDataTable()
        {
            DBController _Controller = OpenSingleDatabase();
            // A null controller ends the import with only UpdateError; UpdateFinished is not
            // raised.
            if (_Controller == null)
            {
                UpdateError.Invoke(this, new ErrorArgs() { ErrorMessage = "Cannot open the single-file database." });
                return;
            }

            DataTable _TableList = null;
            DataTable _ColumnList = null;
            using (_Controller.Open())
            {
                // GetSchema lives on the provider connection, hence the cast. Both schema lists
                // are read under one open and used after it closes.
                VistaDB.Provider.VistaDBConnection _VisitaConnection = _Controller.GetConnection() as VistaDB.Provider.VistaDBConnection;
                _TableList = _VisitaConnection.GetSchema("TABLES");
                _ColumnList = _VisitaConnection.GetSchema("COLUMNS");
            }

            if (_TableList != null)
            {
                DataView _DataView = new DataView(_ColumnList);

                foreach (DataRow _Row in _TableList.Rows)
                {
                    string _TableName = _Row["TABLE_NAME"].ToString();
                    string _TableType = _Row["TABLE_TYPE"].ToString();

                    // Only schema rows whose TABLE_TYPE equals "TABLE", ignoring case, are copied.
                    if (string.Compare(_TableType, "TABLE", true) == 0)
                    {
                        // The view's row order fixes both the insert's column list and the
                        // parameter numbers. The parameter loop further down walks this same view,
                        // so the filter must stay unchanged in between.
                        _DataView.RowFilter = $@" TABLE_NAME = '{_TableName}' ";

                        string _SqlFormat = "insert into [{0}] ({1}) values ({2})";
                        string _Truncate = $@"truncate table [{_TableName}]";
                        string _ColumnFormat = "@{0}";
                        string _SetIdentityOn = $@"SET IDENTITY_INSERT [{_TableName}] ON";
                        string _SetIdentityOff = $@"SET IDENTITY_INSERT [{_TableName}] OFF";
                        string _NameList = "";
                        string _ParamList = "";
                        List<string> _NameArr = new List<string>();
                        List<string> _ParamArr = new List<string>();
                        // Example: for a table T with columns _auto_id, name, rent, the finished
                        // text is insert into [T] (_auto_id,name,rent) values (@1,@2,@3).
                        int _Count = 1;
                        bool _IsIDAdded = false;

                        foreach (DataRowView _Col in _DataView)
                        {
                            _NameArr.Add(_Col["COLUMN_NAME"].ToString());
                            _ParamArr.Add(string.Format(_ColumnFormat, _Count++));
                            // The identity column is recognised only by the exact name _auto_id.
                            if (string.Compare("_auto_id", _Col["COLUMN_NAME"].ToString(), StringComparison.CurrentCulture) == 0)
                            {
                                _IsIDAdded = true;
                            }
                        }

                        _NameList = string.Join(",", _NameArr.ToArray());
                        _ParamList = string.Join(",", _ParamArr.ToArray());
                        _SqlFormat = string.Format(_SqlFormat, _TableName, _NameList, _ParamList);

                        List<CommandInfo> _SqlList = new List<CommandInfo>();
                        using (_Controller.Open())
                        {
                            // The whole table is read into memory before anything is written to
                            // the destination.
                            DataTable _DataTable = _Controller.Fill($@"select * from [{_TableName}]");
                            foreach (DataRow _TableRow in _DataTable.Rows)
                            {
                                CommandInfo _Info = new CommandInfo(_SqlFormat, IxraFen.Database.CommandType.Text, false);

                                // Numbering restarts for each row and follows the insert's column
                                // order, so @n binds to the nth column. Every column gets a
                                // parameter; unlisted CLR types are passed as objects.
                                _Count = 1;
                                foreach (DataRowView _Col in _DataView)
                                {
                                    string _ColName = _Col["COLUMN_NAME"].ToString();
                                    // The DbType comes from the CLR type of the filled column,
                                    // looked up by the schema column name.
                                    Type _CurrentType = _DataTable.Columns[_ColName].DataType;
                                    object _CurrentData = _TableRow[_ColName];

                                    if (_CurrentType == typeof(string))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.String, _CurrentData);
                                    }
                                    else if (_CurrentType == typeof(DateTime))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.DateTime, _CurrentData);
                                    }
                                    else if (_CurrentType == typeof(short))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.Int16, _CurrentData);
                                    }
                                    else if (_CurrentType == typeof(int))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.Int32, _CurrentData);
                                    }
                                    else if (_CurrentType == typeof(long))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.Int64, _CurrentData);
                                    }
                                    else if (_CurrentType == typeof(bool))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.Boolean, _CurrentData);
                                    }
                                    else if (_CurrentType == typeof(decimal))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.Decimal, _CurrentData);
                                    }
                                    else if (_CurrentType == typeof(byte[]))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.Binary, _CurrentData);
                                    }
                                    else if (_CurrentType == typeof(double))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.Double, _CurrentData);
                                    }
                                    else if (_CurrentType == typeof(float))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.Single, _CurrentData);
                                    }
                                    else if (_CurrentType == typeof(Guid))
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.Guid, _CurrentData);
                                    }
                                    else
                                    {
                                        _Info.AddParameter(string.Format(_ColumnFormat, _Count++), DbType.Object, _CurrentData);
                                    }
                                }

                                _SqlList.Add(_Info);
                            }
                        }

                        // A table with no rows is left untouched: it is neither truncated nor
                        // reported through TableUpdate or TableFinished.
                        if (_SqlList.Count > 0)
                        {
                            bool _Result = false;
                            // Writes go through Common.DBController, the destination; _Controller
                            // only reads. The flags returned by the truncate and identity
                            // statements do not stop the copy.
                            _Result = Common.DBController.ExecuteQuery(_Truncate);

                            // Switched on only when _auto_id exists, so the inserts can supply
                            // explicit values for it.
                            if (_IsIDAdded) _Result = Common.DBController.ExecuteQuery(_SetIdentityOn);

                            try
                            {
                                // _Count advances only after a row succeeds, so if the third
                                // insert fails the error reports CurrentIndex 3.
                                _Count = 1;
                                _SqlList.ForEach(delegate (CommandInfo _Info) {
                                    _Result = Common.DBController.Execute(_Info);
                                    // A false result becomes an exception that ends this table's
                                    // inserts. Rows already written stay, and the import moves on
                                    // to the next table.
                                    if (!_Result) throw new Exception("Fail to insert! " + _Info.ErrorMessage);
                                    TableUpdate.Invoke(this, new TableUpdateArgs()
                                    {
                                        TableName = _TableName,
                                        TotalCount = _SqlList.Count,
                                        CurrentIndex = _Count++
                                    });
                                });
                            }
                            catch (Exception _Error)
                            {
                                UpdateError.Invoke(this, new ErrorArgs()
                                {
                                    ErrorMessage = _Error.ToString(),
                                    TableName = _TableName,
                                    CurrentIndex = _Count
                                });
                            }

                            // Because the catch swallows the failure, identity insert is switched
                            // off and TableFinished is raised even after an error, with
                            // CurrentIndex set to the full row count.
                            if (_IsIDAdded) _Result = Common.DBController.ExecuteQuery(_SetIdentityOff);

                            TableFinished.Invoke(this, new TableUpdateArgs()
                            {
                                TableName = _TableName,
                                TotalCount = _SqlList.Count,
                                CurrentIndex = _SqlList.Count
                            });
                        }
                    }
                }
                // Raised once after the table loop, whether or not any table reported an error.
                UpdateFinished.Invoke(this, new EventArgs());
            }
        }
    }
}
