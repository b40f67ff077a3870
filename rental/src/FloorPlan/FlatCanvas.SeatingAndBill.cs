using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using IxraFen.Database;
using DraviNia;

namespace rental.FloorPlan
{
    public partial class FlatCanvas : Canvas
    {
        #region Seat

        /// <summary>
        /// Seats a customer on a cell: a new PlayLog for the day and floor, numbered by
        /// GetNextNumber, with an open PlayLogTime on the cell that starts at pDate. The table fee
        /// (利是) goes to ptime_amount. With pIsTable false the time row carries no price grid and
        /// no fee. pLogAutoID returns the new PlayLog id.
        /// </summary>
        public bool AddKey(DateTime pDate, long pCustomerAutoID, string pKey, DrawItemBox pBox, decimal pAmount, ref long pLogAutoID, bool pIsTable)
        {
            bool _OK = false;

            // A missing customer or box fails without a message.
            if (pCustomerAutoID <= 0 || pBox == null)
                return _OK;

            // A customer holds one open log a day, on any floor.
            if (!CheckCustomerAvailableByDatabase(pDate, pCustomerAutoID))
            {
                Common.ShowMessage("客戶已埋枱！", IxraFen.General.Message.MessageType.Warning);
                return _OK;
            }

            if (!CheckCellAvailableByDatabase(pDate, CurrentAutoID, pBox.Info.Key, pKey, null))
            {
                Common.ShowMessage("此位置已有客戶！", IxraFen.General.Message.MessageType.Warning);
                return _OK;
            }

            CommandInfo _CI = new CommandInfo(@"INSERT INTO [PlayLog]
                                                       ([plog_date]
                                                       ,[plog_flr_auto_id]
                                                       ,[plog_cus_auto_id]
                                                       ,[plog_number]
                                                       ,[plog_intime]
                                                       ,[plog_closed]
                                                       ,[plog_close_type]
                                                       ,[plog_remark]
                                                       ,[plog_cust_percent]
                                                       ,[plog_timestamp])
                                                 VALUES
                                                       (@1
                                                       ,@2
                                                       ,@3
                                                       ,@4
                                                       ,@5
                                                       ,0
                                                       ,@6
                                                       ,''
                                                       ,''
                                                       ,@5)", IxraFen.Database.CommandType.Text, true);
            // plog_date holds the date part only. GetOpenPlayLogTime and GetLogAutoID match on
            // pDate.Date, so both sides have to agree.
            _CI.AddParameter("@1", DbType.DateTime, pDate.Date);
            _CI.AddParameter("@2", DbType.Int64, CurrentAutoID);
            _CI.AddParameter("@3", DbType.Int64, pCustomerAutoID);
            // The number runs per day and floor, and the bill and the details grid show it as 編號.
            _CI.AddParameter("@4", DbType.Int32, GetNextNumber(pDate, CurrentAutoID));
            _CI.AddParameter("@5", DbType.DateTime, pDate);
            _CI.AddParameter("@6", DbType.Int32, (int)PlayLogCloseType.Normal);

            if (Common.DBController.Execute(_CI) && _CI.ResultAutoID > 0)
            {
                // The time row stores the box key and the cell part apart, the same two columns
                // GetOpenPlayLogTime looks up.
                long _TimeAutoID = AddPlayLogTime(_CI.ResultAutoID, pDate, CurrentAutoID, pBox, GetCellKey(pBox, pKey), pAmount, pIsTable);
                if (_TimeAutoID > 0)
                {
                    pLogAutoID = _CI.ResultAutoID;
                    _OK = true;
                }
            }

            if (!_OK)
            {
                Common.ShowMessage("沒法埋枱！", IxraFen.General.Message.MessageType.Error);
            }

            // The refresh runs whether or not seating worked, so the screen follows the database
            // either way.
            RefreshCustomerPlayLog();
            return _OK;
        }

        /// <summary>
        /// Moves a seated customer to a cell of another box: the open time row on the old cell
        /// ends at pDate and a new one starts on the new cell in the same PlayLog, with the new
        /// table fee and the new box's price grid. pTimeAutoID returns the new PlayLogTime id.
        /// </summary>
        public bool MoveKey(DateTime pDate, long pCustomerAutoID, string pFromKey, string pToKey, DrawItemBox pFrom, DrawItemBox pTo, decimal pAmount, ref long pTimeAutoID, bool pIsTable)
        {
            bool _OK = false;

            // The customer is matched as well, so a running row of someone else on that cell is
            // never ended.
            DataRow _OpenRow = GetOpenPlayLogTime(pDate, CurrentAutoID, pFrom.Info.Key, GetCellKey(pFrom, pFromKey), pCustomerAutoID);
            if (_OpenRow == null)
            {
                Common.ShowMessage("客戶已轉枱或離場！", IxraFen.General.Message.MessageType.Warning);
                return _OK;
            }

            // The select takes PlayLogTime.* only, so _auto_id here is the time row's id. The
            // log's id comes from ptime_plog_auto_id.
            long _OldTimeAutoID = Convert.ToInt64(_OpenRow["_auto_id"]);
            long _LogAutoID = Convert.ToInt64(_OpenRow["ptime_plog_auto_id"]);

            // The old row is ended before the new one is added. If ending fails, nothing is added,
            // so the customer is never left with two running rows from this call.
            if (EndPlayLogTime(_OldTimeAutoID, pDate))
            {
                // The new row starts at the very moment the old one ended, so time is neither lost
                // nor counted twice between the two boxes.
                long _NewTimeAutoID = AddPlayLogTime(_LogAutoID, pDate, CurrentAutoID, pTo, GetCellKey(pTo, pToKey), pAmount, pIsTable);
                if (_NewTimeAutoID > 0)
                {
                    pTimeAutoID = _NewTimeAutoID;
                    _OK = true;
                }
            }

            RefreshCustomerPlayLog();
            return _OK;
        }

        /// <summary>
        /// Moves the customer of one cell to another cell of the same box. The time row keeps
        /// running; only its cell changes, so no fee is asked and the price stays.
        /// </summary>
        public bool MoveKeySameBox(DateTime pDate, string pFromKey, string pToKey, DrawItemBox pFrom, DrawItemBox pTo)
        {
            bool _OK = false;

            // -1 takes whoever sits on the cell, because only the cell is known here.
            DataRow _OpenRow = GetOpenPlayLogTime(pDate, CurrentAutoID, pFrom.Info.Key, GetCellKey(pFrom, pFromKey), -1);
            if (_OpenRow == null)
            {
                Common.ShowMessage("客戶已轉枱或離場！", IxraFen.General.Message.MessageType.Warning);
                return _OK;
            }

            long _TimeAutoID = Convert.ToInt64(_OpenRow["_auto_id"]);

            // Only ptime_key changes. The box (ptime_fls_key), start time, price grid and
            // ptime_amount stay as they were, which is why a move within a box charges nothing
            // new.
            CommandInfo _CI = new CommandInfo("update PlayLogTime set ptime_key = @1 where _auto_id = @0", IxraFen.Database.CommandType.Text, false);
            _CI.AddParameter("@0", DbType.Int64, _TimeAutoID);
            _CI.AddParameter("@1", DbType.String, GetCellKey(pTo, pToKey));
            if (Common.DBController.Execute(_CI))
            {
                // The move is logged at pDate, like a start or an end.
                AddPlayLogTimeLog(_TimeAutoID, pDate);
                _OK = true;
            }

            RefreshCustomerPlayLog();
            return _OK;
        }

        /// <summary>
        /// The cell part of a hit key: "A.3" in box "A" gives "3". A box without a key uses the
        /// hit key as it is.
        /// </summary>
        private static string GetCellKey(DrawItemBox pBox, string pFullKey)
        {
            string _Key = pFullKey ?? "";
            // The box key must be followed by a dot. In box "A", "A.3.1" gives "3.1", while "AB.3"
            // and "A" are kept whole. A null hit key gives "".
            if (!string.IsNullOrEmpty(pBox.Info.Key) && _Key.StartsWith(pBox.Info.Key + "."))
            {
                _Key = _Key.Substring(pBox.Info.Key.Length + 1);
            }
            return _Key;
        }

        /// <summary>
        /// The running time row on a cell for an open log of the day. pCustomerAutoID of -1 takes
        /// whichever customer sits there.
        /// </summary>
        private static DataRow GetOpenPlayLogTime(DateTime pDate, long pFloorAutoID, string pSectionKey, string pCellKey, long pCustomerAutoID)
        {
            CommandInfo _CI = new CommandInfo(@"select PlayLogTime.* from PlayLogTime
                                                inner join PlayLog on PlayLog._auto_id = PlayLogTime.ptime_plog_auto_id
                                                where ptime_endtime is null
                                                and ptime_flr_auto_id = @1
                                                and ptime_fls_key = @2
                                                and ptime_key = @3
                                                and plog_date = @4 and plog_closed = 0
                                                and (@5 = -1 or plog_cus_auto_id = @5)
                                                order by ptime_starttime desc", IxraFen.Database.CommandType.DataTable, false);
            _CI.AddParameter("@1", DbType.Int64, pFloorAutoID);
            // Null keys are sent as empty strings, so the parameter always has a value.
            _CI.AddParameter("@2", DbType.String, pSectionKey ?? "");
            _CI.AddParameter("@3", DbType.String, pCellKey ?? "");
            _CI.AddParameter("@4", DbType.DateTime, pDate.Date);
            _CI.AddParameter("@5", DbType.Int64, pCustomerAutoID);
            Common.DBController.Execute(_CI);

            if (_CI.ResultDataTable != null && _CI.ResultDataTable.Rows.Count > 0)
                return _CI.ResultDataTable.Rows[0];
            return null;
        }

        private static long AddPlayLogTime(long pLogAutoID, DateTime pStart, long pFloorAutoID, DrawItemBox pBox, string pCellKey, decimal pAmount, bool pIsTable)
        {
            long _Result = -1;
            CommandInfo _CI = new CommandInfo(@"INSERT INTO [PlayLogTime]
                                                       ([ptime_plog_auto_id]
                                                       ,[ptime_starttime]
                                                       ,[ptime_flr_auto_id]
                                                       ,[ptime_fls_key]
                                                       ,[ptime_key]
                                                       ,[ptime_type]
                                                       ,[ptime_prg_auto_id]
                                                       ,[ptime_amount]
                                                       ,[ptime_remark]
                                                       ,[ptime_cust_percent])
                                                 VALUES
                                                       (@1
                                                       ,@2
                                                       ,@3
                                                       ,@4
                                                       ,@5
                                                       ,@6
                                                       ,@7
                                                       ,@8
                                                       ,''
                                                       ,'')", IxraFen.Database.CommandType.Text, true);
            _CI.AddParameter("@1", DbType.Int64, pLogAutoID);
            _CI.AddParameter("@2", DbType.DateTime, pStart);
            _CI.AddParameter("@3", DbType.Int64, pFloorAutoID);
            _CI.AddParameter("@4", DbType.String, pBox.Info.Key);
            _CI.AddParameter("@5", DbType.String, pCellKey);
            // ptime_type keeps the box's section type as an int, so renumbering SectionType would
            // change the meaning of stored rows.
            _CI.AddParameter("@6", DbType.Int32, (int)pBox.Info.SectionType);
            // A row that is not a table row gets price grid -1 and fee 0, whatever pAmount holds.
            _CI.AddParameter("@7", DbType.Int64, pIsTable ? pBox.Info.Rate.PriceGridAutoID : -1);
            _CI.AddParameter("@8", DbType.Decimal, pIsTable ? pAmount : 0M);

            if (Common.DBController.Execute(_CI) && _CI.ResultAutoID > 0)
            {
                _Result = _CI.ResultAutoID;
                // The change log gets a line only when the insert gave an id.
                AddPlayLogTimeLog(_Result, pStart);
            }
            return _Result;
        }

        private static bool EndPlayLogTime(long pTimeAutoID, DateTime pEnd)
        {
            CommandInfo _CI = new CommandInfo("update PlayLogTime set ptime_endtime = @1 where _auto_id = @0", IxraFen.Database.CommandType.Text, false);
            _CI.AddParameter("@0", DbType.Int64, pTimeAutoID);
            _CI.AddParameter("@1", DbType.DateTime, pEnd);
            bool _OK = Common.DBController.Execute(_CI);
            // The change log gets a line only when the update ran.
            if (_OK) AddPlayLogTimeLog(pTimeAutoID, pEnd);
            return _OK;
        }

        /// <summary>
        /// One line of the day's time-change log (FloorPlanForm's log button) for every time row
        /// started, ended or moved.
        /// </summary>
        private static void AddPlayLogTimeLog(long pTimeAutoID, DateTime pTimeStamp)
        {
            CommandInfo _CI = new CommandInfo("INSERT INTO [PlayLogTimeLog] ([tlog_ptime_auto_id], [tlog_timestamp]) VALUES (@1, @2)", IxraFen.Database.CommandType.Text, false);
            _CI.AddParameter("@1", DbType.Int64, pTimeAutoID);
            _CI.AddParameter("@2", DbType.DateTime, pTimeStamp);
            Common.DBController.Execute(_CI);
        }

        #endregion

        #region Close

        /// <summary>
        /// Settles one PlayLog: its running time rows end at pEnd, the time charges of
        /// GetCustomerPlayLogTranArray are written as PlayLogTran rows, the total is rounded with
        /// a 捨數 row (Common.Rounding) and the log is marked closed. pByPassReturnAmount leaves out
        /// the "under the minimum minutes" credit.
        /// </summary>
        public bool CloseKeyByAutoID(DateTime pEnd, long pPlayLogAutoID, long pCustomerAutoID, bool pByPassReturnAmount)
        {
            bool _OK = false;

            CommandInfo _LogCI = new CommandInfo("select * from PlayLog where _auto_id = @0", IxraFen.Database.CommandType.DataTable);
            _LogCI.AddParameter("@0", DbType.Int64, pPlayLogAutoID);
            Common.DBController.Execute(_LogCI);
            DataTable _LogTable = _LogCI.ResultDataTable;
            if (_LogTable == null || _LogTable.Rows.Count == 0)
                return _OK;

            DataRow _Log = _LogTable.Rows[0];
            // A log already settled is turned away. Its charges are already PlayLogTran rows, and
            // a second run would write them again.
            if (Convert.ToInt32(_Log["plog_closed"]) == 1)
            {
                Common.ShowMessage("此記錄已經結算！", IxraFen.General.Message.MessageType.Error);
                return _OK;
            }

            DateTime _LogDate = Convert.ToDateTime(_Log["plog_date"]);
            long _FloorAutoID = Convert.ToInt64(_Log["plog_flr_auto_id"]);

            CommandInfo _OpenCI = new CommandInfo("select _auto_id from PlayLogTime where ptime_plog_auto_id = @0 and ptime_endtime is null", IxraFen.Database.CommandType.DataTable);
            _OpenCI.AddParameter("@0", DbType.Int64, pPlayLogAutoID);
            Common.DBController.Execute(_OpenCI);
            DataTable _OpenTime = _OpenCI.ResultDataTable;
            if (_OpenTime != null)
            {
                foreach (DataRow _Row in _OpenTime.Rows)
                {
                    // Running time rows are ended at pEnd before the charges are worked out. Every
                    // time row of the log then has an end, and none of them carries on past the
                    // settlement.
                    EndPlayLogTime(Convert.ToInt64(_Row["_auto_id"]), pEnd);
                }
            }

            Dictionary<long, List<RateHourAmount>> _Charges = GetCustomerPlayLogTranArray(pPlayLogAutoID, _LogDate, _FloorAutoID, pCustomerAutoID, false);
            foreach (List<RateHourAmount> _List in _Charges.Values)
            {
                foreach (RateHourAmount _Rate in _List)
                {
                    if (pByPassReturnAmount && _Rate.Type == PlayTranType.ReturnAmount)
                        continue;
                    // Zero CompanyPercent lines are skipped. The bill in GetCustomerDetailsInfo
                    // leaves out the same lines, so what was shown matches what is saved.
                    if (_Rate.Type == PlayTranType.CompanyPercent && _Rate.Amount == 0)
                        continue;

                    // Credit lines carry the log id in LogTimeAutoID, not a time row.
                    long _TimeAutoID = (_Rate.Type == PlayTranType.ReturnAmount || _Rate.Type == PlayTranType.PayBackAmount) ? -1 : _Rate.LogTimeAutoID;
                    long _NewAutoID = -1;
                    SavePlayLogTran(-1, pPlayLogAutoID, (long)_Rate.Type, _Rate.Remark, _Rate.Amount, 1, pEnd, _Rate.Amount, -1,
                                    Convert.ToInt32(_Rate.Hour), _TimeAutoID, "", ref _NewAutoID);
                }
            }

            // The total is read after the charges are written, so the rounding covers them
            // together with the items, car fee and adjustment already on the log. No type is left
            // out here.
            decimal _Total = GetPlayLogTranTotal(pPlayLogAutoID, null);
            // The rounding row is the gap between the rounded and the raw total, so afterwards the
            // log's rows sum to the rounded figure. If Common.Rounding turned 1,234 into 1,230,
            // the row would be -4. If the two are equal, no row is written.
            decimal _Rounding = Common.Rounding(_Total) - _Total;
            if (_Rounding != 0)
            {
                long _NewAutoID = -1;
                SavePlayLogTran(-1, pPlayLogAutoID, (long)PlayTranType.Rounding, Common.GetTableFeeCaption(PlayTranType.Rounding), _Rounding, 1, pEnd, _Rounding, -1, 0, -1, "", ref _NewAutoID);
            }

            CommandInfo _CI = new CommandInfo("update PlayLog set plog_closed = 1, plog_timestamp = @1 where _auto_id = @0", IxraFen.Database.CommandType.Text, false);
            _CI.AddParameter("@0", DbType.Int64, pPlayLogAutoID);
            _CI.AddParameter("@1", DbType.DateTime, pEnd);
            _OK = Common.DBController.Execute(_CI);

            RefreshCustomerPlayLog();
            return _OK;
        }

        public void UpdatePlayLogCloseStatus(long pLogAutoID, PlayLogCloseType pType)
        {
            CommandInfo _CI = new CommandInfo("update PlayLog set plog_close_type = @1 where _auto_id = @0", IxraFen.Database.CommandType.Text, false);
            _CI.AddParameter("@0", DbType.Int64, pLogAutoID);
            _CI.AddParameter("@1", DbType.Int32, (int)pType);
            Common.DBController.Execute(_CI);
        }

        /// <summary>
        /// Closes the log of one row of the playing list (GetCustomerAllPlayingData). With
        /// pCloseAtMidnight the end time is midnight after the day it started, otherwise now.
        /// Nothing is printed: the one caller, the bulk close of the list, passes pNoPrint true.
        /// </summary>
        public static void CloseTranLog(DataRow pRow, bool pCloseAtMidnight, bool pNoPrint)
        {
            // Closing goes through the floor plan's canvas. Without one, nothing happens.
            if (pRow == null || Instance == null)
                return;

            // A log already closed is skipped, so the bulk close can run over the same list again.
            if (Convert.ToInt32(memdb.main.GetValue(pRow, "plog_closed", 0)) == 1)
                return;

            long _LogAutoID = Convert.ToInt64(pRow["plog_auto_id"]);
            // In a playing-list row, _auto_id is the customer and plog_auto_id is the log.
            long _CustomerAutoID = Convert.ToInt64(pRow["_auto_id"]);

            DateTime _End = GetCurrentTimeStamp();
            if (pCloseAtMidnight)
            {
                // At midnight, the end is 00:00 after the day the list row's time started. A row
                // started at 23:10 therefore ends 50 minutes later, whatever the time is now.
                _End = Convert.ToDateTime(pRow["ptime_starttime"]).Date.AddDays(1);
            }

            if (Instance.CloseKeyByAutoID(_End, _LogAutoID, _CustomerAutoID, false))
            {
                // The close type is set only when the settlement's final update worked.
                Instance.UpdatePlayLogCloseStatus(_LogAutoID, PlayLogCloseType.Normal);
            }
        }

        #endregion

        #region PlayLogTran

        /// <summary>
        /// The open log of the customer on the floor and day, or -1 when the customer has left.
        /// </summary>
        public static long GetLogAutoID(DateTime pDate, long pFloorAutoID, long pCustomerAutoID)
        {
            CommandInfo _CI = new CommandInfo(@"select _auto_id from PlayLog
                                                where plog_date = @1 and plog_flr_auto_id = @2 and plog_cus_auto_id = @3 and plog_closed = 0
                                                order by _auto_id desc", IxraFen.Database.CommandType.DataTable, false);
            _CI.AddParameter("@1", DbType.DateTime, pDate.Date);
            _CI.AddParameter("@2", DbType.Int64, pFloorAutoID);
            _CI.AddParameter("@3", DbType.Int64, pCustomerAutoID);
            Common.DBController.Execute(_CI);

            if (_CI.ResultDataTable != null && _CI.ResultDataTable.Rows.Count > 0)
                return Convert.ToInt64(_CI.ResultDataTable.Rows[0]["_auto_id"]);
            return -1;
        }

        public static DataTable GetPlayTranByType(long pLogAutoID, PlayTranType pType)
        {
            CommandInfo _CI = new CommandInfo("select * from PlayLogTran where ptran_plog_auto_id = @1 and ptran_prod_auto_id = @2 order by ptran_index, _auto_id", IxraFen.Database.CommandType.DataTable, false);
            _CI.AddParameter("@1", DbType.Int64, pLogAutoID);
            _CI.AddParameter("@2", DbType.Int64, (long)pType);
            Common.DBController.Execute(_CI);
            // This never returns null, so callers can read Rows.Count directly.
            return _CI.ResultDataTable ?? new DataTable();
        }

        /// <summary>
        /// A log holds one adjustment row: an existing one is overwritten, otherwise one is added.
        /// </summary>
        public static bool SaveAdjustment(ref long pNewAutoID, DateTime pDate, long pFloorAutoID, long pCustomerAutoID, long pLogAutoID, decimal pPriceActual, int pQty, DateTime pNow, decimal pPriceOri, int pIndex, string pRemark)
        {
            if (pLogAutoID <= 0)
                return false;

            return SaveSingleTran(PlayTranType.Adjustment, pLogAutoID, pPriceActual, pQty, pNow, pPriceOri, pIndex, pRemark, ref pNewAutoID);
        }

        /// <summary>
        /// Saves the log's one row of pType: an existing one is overwritten, otherwise one is added.
        /// </summary>
        private static bool SaveSingleTran(PlayTranType pType, long pLogAutoID, decimal pPriceActual, decimal pQty, DateTime pNow, decimal pPriceOri, int pIndex, string pRemark, ref long pNewAutoID)
        {
            DataTable _Existing = GetPlayTranByType(pLogAutoID, pType);
            // If a log somehow holds several rows of the type, only the first in ptran_index order
            // is rewritten.
            long _AutoID = _Existing.Rows.Count > 0 ? Convert.ToInt64(_Existing.Rows[0]["_auto_id"]) : -1;

            // On a rewrite the UPDATE leaves ptran_index, ptran_paid and ptran_ptime_auto_id
            // alone, so pIndex matters only for a new row.
            return SavePlayLogTran(_AutoID, pLogAutoID, (long)pType, Common.GetTableFeeCaption(pType), pPriceActual, pQty, pNow, pPriceOri, pIndex, 0, -1, pRemark, ref pNewAutoID);
        }

        /// <summary>
        /// pAutoID -1 adds an item, any other value rewrites that PlayLogTran row. pLogAutoID -1
        /// takes the customer's open log; with none open nothing is saved.
        /// </summary>
        public static bool SaveProduct(DateTime pDate, long pFloorAutoID, long pCustomerAutoID, long pAutoID, long pProductAutoID, string pCaption, decimal pPriceActual, int pQty, DateTime pNow, decimal pPriceOri, int pIndex, int pTotalHour, long pLogAutoID, string pRemark)
        {
            long _LogAutoID = pLogAutoID;
            if (_LogAutoID <= 0) _LogAutoID = GetLogAutoID(pDate, pFloorAutoID, pCustomerAutoID);
            if (_LogAutoID <= 0)
                return false;

            long _NewAutoID = -1;
            // Negative hours are saved as 0.
            return SavePlayLogTran(pAutoID, _LogAutoID, pProductAutoID, pCaption, pPriceActual, pQty, pNow, pPriceOri, pIndex, Math.Max(pTotalHour, 0), -1, pRemark, ref _NewAutoID);
        }

        /// <summary>
        /// A log holds one car fee (the playing list shows it): an existing one is overwritten.
        /// </summary>
        public static bool SaveCarFee(ref long pNewAutoID, DateTime pDate, long pFloorAutoID, long pCustomerAutoID, long pLogAutoID, decimal pPriceActual, decimal pQty, DateTime pNow, decimal pPriceOri, int pIndex)
        {
            long _LogAutoID = pLogAutoID;
            if (_LogAutoID <= 0) _LogAutoID = GetLogAutoID(pDate, pFloorAutoID, pCustomerAutoID);
            if (_LogAutoID <= 0)
                return false;

            return SaveSingleTran(PlayTranType.CarFee, _LogAutoID, pPriceActual, pQty, pNow, pPriceOri, pIndex, "", ref pNewAutoID);
        }

        /// <summary>
        /// The amount the customer paid towards the row (客補); total_grand is the rest.
        /// </summary>
        public static bool SaveProductPaidAmount(long pTranAutoID, decimal pAmount, string pRemark)
        {
            return UpdatePlayLogTranAmount(pTranAutoID, "ptran_paid", pAmount, pRemark);
        }

        public static bool SaveProductPriceAmount(long pTranAutoID, decimal pAmount, string pRemark)
        {
            return UpdatePlayLogTranAmount(pTranAutoID, "ptran_price", pAmount, pRemark);
        }

        private static bool UpdatePlayLogTranAmount(long pTranAutoID, string pColumn, decimal pAmount, string pRemark)
        {
            // pColumn is written into the SQL text rather than bound, so it must be a PlayLogTran
            // column name. An empty or null remark leaves ptran_remark as it was.
            string _SQL = string.Format("update PlayLogTran set {0} = @1{1} where _auto_id = @0", pColumn, string.IsNullOrEmpty(pRemark) ? "" : ", ptran_remark = @2");
            CommandInfo _CI = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, false);
            _CI.AddParameter("@0", DbType.Int64, pTranAutoID);
            _CI.AddParameter("@1", DbType.Decimal, pAmount);
            if (!string.IsNullOrEmpty(pRemark)) _CI.AddParameter("@2", DbType.String, pRemark);
            // This is also false when no row has that id.
            return Common.DBController.Execute(_CI) && _CI.AffectedCount > 0;
        }

        /// <summary>
        /// Makes the log's total pAmount (自訂金額): the adjustment row takes the difference between
        /// pAmount and every other row of the log.
        /// </summary>
        public static void AdjustPlayLogTranAmount(long pLogAutoID, decimal pAmount, string pRemark)
        {
            // The adjustment row itself is left out, so its old value does not feed the new one.
            // If the other rows sum to 1,200 and pAmount is 1,000, the adjustment becomes -200.
            decimal _Others = GetPlayLogTranTotal(pLogAutoID, PlayTranType.Adjustment);
            long _NewAutoID = -1;
            // The log id is given, so the day, floor and customer are not needed for the lookup.
            SaveAdjustment(ref _NewAutoID, DateTime.Today, -1, -1, pLogAutoID, pAmount - _Others, 1, GetCurrentTimeStamp(), pAmount - _Others, -1, pRemark);
        }

        /// <summary>
        /// Sum of price * qty of the log's rows, leaving out the rows of pExcept.
        /// </summary>
        private static decimal GetPlayLogTranTotal(long pLogAutoID, PlayTranType? pExcept)
        {
            // Totals are price times quantity, with ptran_paid not taken off. A log with no rows
            // gives 0.
            string _SQL = "select isnull(sum(ptran_price * ptran_qty),0) from PlayLogTran where ptran_plog_auto_id = @1";
            if (pExcept.HasValue) _SQL += " and ptran_prod_auto_id <> @2";
            CommandInfo _CI = new CommandInfo(_SQL, IxraFen.Database.CommandType.ExecuteScalar, false);
            _CI.AddParameter("@1", DbType.Int64, pLogAutoID);
            if (pExcept.HasValue) _CI.AddParameter("@2", DbType.Int64, (long)pExcept.Value);
            Common.DBController.Execute(_CI);
            if (_CI.ResultObject == null || _CI.ResultObject == DBNull.Value) return 0;
            return Convert.ToDecimal(_CI.ResultObject);
        }

        /// <summary>
        /// Adds (pAutoID -1) or rewrites one PlayLogTran row. New rows are unpaid
        /// (ptran_inv_auto_id -1) and take the next ptran_index of the log when pIndex is -1.
        /// </summary>
        private static bool SavePlayLogTran(long pAutoID, long pLogAutoID, long pProductAutoID, string pName, decimal pPrice, decimal pQty, DateTime pNow, decimal pPriceOri, int pIndex, int pTotalHour, long pTimeAutoID, string pRemark, ref long pNewAutoID)
        {
            string _SQL = "";
            if (pAutoID <= 0)
            {
                if (pIndex < 0)
                {
                    // The next index is one past the highest, so gaps are not reused. Indexes 1, 2
                    // and 5 give 6, and an empty log gives 1.
                    CommandInfo _IndexCI = new CommandInfo("select isnull(max(ptran_index),0) + 1 from PlayLogTran where ptran_plog_auto_id = @0", IxraFen.Database.CommandType.ExecuteScalar);
                    _IndexCI.AddParameter("@0", DbType.Int64, pLogAutoID);
                    // If the lookup fails, the index falls back to 1.
                    pIndex = Common.DBController.Execute(_IndexCI) && _IndexCI.ResultObject != null && _IndexCI.ResultObject != DBNull.Value ? Convert.ToInt32(_IndexCI.ResultObject) : 1;
                }

                _SQL = @"INSERT INTO [PlayLogTran]
                               ([ptran_plog_auto_id]
                               ,[ptran_prod_auto_id]
                               ,[ptran_index]
                               ,[ptran_name]
                               ,[ptran_price]
                               ,[ptran_qty]
                               ,[ptran_paid]
                               ,[ptran_total_hour]
                               ,[ptran_remark]
                               ,[ptran_usr_auto_id]
                               ,[ptran_datetime]
                               ,[ptran_inv_auto_id]
                               ,[ptran_price_ori]
                               ,[ptran_ptime_auto_id])
                         VALUES
                               (@1
                               ,@2
                               ,@3
                               ,@4
                               ,@5
                               ,@6
                               ,0
                               ,@7
                               ,@8
                               ,@9
                               ,@10
                               ,-1
                               ,@11
                               ,@12)";
            }
            else
            {
                _SQL = @"UPDATE [PlayLogTran]
                            set [ptran_prod_auto_id] = @2
                               ,[ptran_name] = @4
                               ,[ptran_price] = @5
                               ,[ptran_qty] = @6
                               ,[ptran_total_hour] = @7
                               ,[ptran_remark] = @8
                               ,[ptran_usr_auto_id] = @9
                               ,[ptran_datetime] = @10
                               ,[ptran_price_ori] = @11
                         where _auto_id = @0";
            }

            CommandInfo _CI = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, pAutoID <= 0);
            // Both statements get the full set of parameters. The insert does not use @0, and the
            // update does not use @1, @3 or @12.
            _CI.AddParameter("@0", DbType.Int64, pAutoID);
            _CI.AddParameter("@1", DbType.Int64, pLogAutoID);
            _CI.AddParameter("@2", DbType.Int64, pProductAutoID);
            _CI.AddParameter("@3", DbType.Int32, pIndex);
            _CI.AddParameter("@4", DbType.String, pName ?? "");
            _CI.AddParameter("@5", DbType.Decimal, pPrice);
            _CI.AddParameter("@6", DbType.Decimal, pQty);
            _CI.AddParameter("@7", DbType.Int32, pTotalHour);
            _CI.AddParameter("@8", DbType.String, pRemark ?? "");
            // With no one logged in, the row is saved with user -1.
            _CI.AddParameter("@9", DbType.Int64, Common.LoginUser == null ? -1 : Common.LoginUser.ID);
            _CI.AddParameter("@10", DbType.DateTime, pNow);
            _CI.AddParameter("@11", DbType.Decimal, pPriceOri);
            _CI.AddParameter("@12", DbType.Int64, pTimeAutoID);

            bool _OK = Common.DBController.Execute(_CI);
            if (_OK)
            {
                // A rewrite hands back the id it was given.
                pNewAutoID = pAutoID <= 0 ? _CI.ResultAutoID : pAutoID;
            }
            return _OK;
        }

        #endregion

        #region Customer bill

        /// <summary>
        /// The customer's bill of the day on the floor as rows of caption, color and value (the
        /// form DrawCustomerInfo and the CustomerInfo box draw): per log its number, each time row
        /// with its table fee (利是), then its charges; the last row is the total of the charges. Closed logs show
        /// their PlayLogTran rows; with pIsPlaying an open log also shows the time charge so far.
        /// pNumber above 0 keeps only that log. The table is kept as CustomerInfoDataTable for the
        /// CustomerInfo box.
        /// </summary>
        public static DataTable GetCustomerDetailsInfo(DateTime pDate, long pFloorAutoID, long pCustomerAutoID, int pNumber, bool pIsPlaying)
        {
            DataTable _Result = new DataTable();
            _Result.Columns.Add("caption", typeof(string));
            _Result.Columns.Add("color", typeof(Color));
            _Result.Columns.Add("value", typeof(string));

            Action<string, object, object> _AddRow = (pCaption, pColor, pValue) =>
            {
                DataRow _Row = _Result.NewRow();
                _Row["caption"] = pCaption;
                _Row["color"] = pColor ?? DBNull.Value;
                _Row["value"] = pValue ?? DBNull.Value;
                _Result.Rows.Add(_Row);
            };

            DataTable _LogTable = GetCustomerLogData(pDate, pFloorAutoID, pCustomerAutoID, false);
            DataTable _TranTable = GetCustomerPlayLogTranData(pDate, pFloorAutoID, pCustomerAutoID);
            decimal _Total = 0;

            // _LogTable has one row per time row, so a log appears as often as it has time rows.
            // Distinct keeps each log once, in plog_number order, because LINQ's Distinct keeps
            // the first occurrence.
            List<long> _LogList = (from DataRow _Row in _LogTable.Rows
                                   where pNumber <= 0 || Convert.ToInt32(_Row["plog_number"]) == pNumber
                                   orderby Convert.ToInt32(_Row["plog_number"])
                                   select Convert.ToInt64(_Row["_auto_id"])).Distinct().ToList();

            DateTime _Now = GetCurrentTimeStamp();
            foreach (long _LogAutoID in _LogList)
            {
                DataRow[] _TimeRows = _LogTable.Select(string.Format("_auto_id = {0}", _LogAutoID), "ptime_starttime, ptime_auto_id");
                // Every time row of a log carries the same PlayLog columns, so the first one
                // stands for the log.
                bool _Closed = Convert.ToInt32(_TimeRows[0]["plog_closed"]) == 1;

                _AddRow(string.Format("編號 {0}", _TimeRows[0]["plog_number"]), null, _Closed ? "已結算" : "");

                foreach (DataRow _Time in _TimeRows)
                {
                    DateTime _Start = Convert.ToDateTime(_Time["ptime_starttime"]);
                    string _End = "";
                    string _Minutes = _Time["time_diff_formed"].ToString();
                    if (_Time.IsNull("ptime_endtime"))
                    {
                        // A running time row counts up to now.
                        TimeSpan _Diff = _Now - _Start;
                        // Whole hours come from TotalHours, so a row past a day does not wrap. For
                        // example, 26 h 5 min shows as "26:05", and 65 minutes as "01:05".
                        _Minutes = string.Format("{0:00}:{1:00}", Math.Floor(_Diff.TotalHours), _Diff.Minutes);
                    }
                    else
                    {
                        _End = Convert.ToDateTime(_Time["ptime_endtime"]).ToString("HH:mm");
                    }
                    _AddRow(string.Format("{0} {1:HH:mm}-{2}", _Time["fls_caption"], _Start, _End), null, _Minutes);

                    // The table fee is shown but is not part of the bill's total, which is the
                    // PlayLogTran rows (as paid and unpaid in ShowCustomerPlayLogTran).
                    decimal _TableFee = Convert.ToDecimal(memdb.main.GetValue(_Time, "ptime_amount", 0));
                    if (_TableFee != 0)
                    {
                        _AddRow("利是", GetActualPayColor(_TableFee), _TableFee.ToString("n0"));
                    }
                }

                // Only an open log has its time charges worked out here. A closed log already
                // holds them as PlayLogTran rows, which the loop below lists, so adding both would
                // count them twice.
                if (!_Closed && pIsPlaying)
                {
                    foreach (List<RateHourAmount> _List in GetCustomerPlayLogTranArray(_LogAutoID, pDate, pFloorAutoID, pCustomerAutoID, false).Values)
                    {
                        // This is the same filter as the settlement uses, so the running bill
                        // lists the lines that closing would save.
                        foreach (RateHourAmount _Rate in _List.Where(_Item => _Item.Type != PlayTranType.CompanyPercent || _Item.Amount != 0))
                        {
                            string _Caption = string.IsNullOrEmpty(_Rate.Remark)
                                ? string.Format("{0}: {1}", Common.GetTableFeeCaption(_Rate.Type), GetHourMinuteText(Convert.ToInt32(_Rate.Hour)))
                                : _Rate.Remark;
                            _AddRow(_Caption, GetActualPayColor(_Rate.Amount), _Rate.Amount.ToString("n0"));
                            _Total += _Rate.Amount;
                        }
                    }
                }

                foreach (DataRow _Tran in _TranTable.Select(string.Format("_auto_id = {0}", _LogAutoID), "item_order, ptran_index"))
                {
                    decimal _Amount = Convert.ToDecimal(_Tran["total_grand"]);
                    _AddRow(_Tran["prod_name"].ToString(), GetActualPayColor(_Amount), _Amount.ToString("n0"));
                    _Total += _Amount;
                }

                _AddRow("-", null, null);
            }

            _AddRow(GetActualPayText(_Total), GetActualPayColor(_Total), _Total.ToString("n0"));

            // This is a static copy, replaced on every call, including the calls made for the
            // bitmap. The CustomerInfo box shows whichever customer was built last.
            CustomerInfoDataTable = _Result;
            CustomerInfoDataTableAutoID = pCustomerAutoID;

            return _Result;
        }

        public static Bitmap GetCustomerInfoBitmap(DateTime pDate, long pFloorAutoID, long pCustomerAutoID, bool pShowTitle)
        {
            return GetCustomerInfoBitmap(pDate, pFloorAutoID, pCustomerAutoID, Common.GetFont(12, FontStyle.Regular), Color.Black, Color.White, new Size(400, 800),
                pShowTitle, !GetIsCustomerClosed(pDate, pFloorAutoID, pCustomerAutoID));
        }

        /// <summary>
        /// The bill of GetCustomerDetailsInfo drawn into a bitmap; pShowTitle puts the customer's
        /// name and the date on top. No customer (-1) gives null.
        /// </summary>
        public static Bitmap GetCustomerInfoBitmap(DateTime pDate, long pFloorAutoID, long pCustomerAutoID, Font pFont, Color pForeColor, Color pBackColor, Size pSize, bool pShowTitle, bool pIsPlaying)
        {
            if (pCustomerAutoID <= 0)
                return null;

            DataTable _Table = GetCustomerDetailsInfo(pDate, pFloorAutoID, pCustomerAutoID, -1, pIsPlaying);

            if (pShowTitle)
            {
                DataRow _Row = _Table.NewRow();
                _Row["caption"] = GetCustomerName(pCustomerAutoID, false);
                _Row["value"] = pDate.ToString("yyyy/MM/dd");
                // The title rows go into the same table object that CustomerInfoDataTable now
                // holds, so they show there too. Their colour is left empty.
                _Table.Rows.InsertAt(_Row, 0);
                _Row = _Table.NewRow();
                _Row["caption"] = "-";
                _Table.Rows.InsertAt(_Row, 1);
            }

            return DrawCustomerInfo(_Table, pFont, pForeColor, pBackColor, pSize);
        }

        #endregion

        #region ShowDetailInfo

        /// <summary>
        /// The customer's details window of the day: the logs on top, the items of the focused log
        /// below, with the item, fee, adjustment, print and close buttons. It runs on a canvas of
        /// its own; Instance stays the floor plan's.
        /// </summary>
        public static void ShowCustomerDetailsForm(string pCaption, DateTime pDate, long pFloorAutoID, long pCustomerAutoID)
        {
            FlatCanvas _Main = Instance;
            using (FlatCanvas _Canvas = new FlatCanvas())
            {
                // With no floor plan open, the details canvas stands in as Instance. The finally
                // block puts the old value back even if the window throws, and that happens before
                // the canvas is disposed.
                Instance = _Main ?? _Canvas;
                try
                {
                    _Canvas.ShowDetailInfo(pCaption, pDate, pFloorAutoID, pCustomerAutoID);
                }
                finally
                {
                    Instance = _Main;
                }
            }
        }

        private void ShowDetailInfo(string pCaption, DateTime pDate, long pFloorAutoID, long pCustomerAutoID)
        {
            // These are fields that share the parameters' names. The handlers and refresh lambdas
            // read them after this method has set them.
            this.pDate = pDate.Date;
            this.pFloorAutoID = pFloorAutoID;
            this.pCustomerAutoID = pCustomerAutoID;

            _CustomerName = GetCustomerName(pCustomerAutoID, false, ref _CustomerDataRow);
            // If the customer cannot be found, no window opens.
            if (_CustomerDataRow == null)
                return;

            _CustomerRemark = _CustomerDataRow["cus_remark"].ToString();
            _GeneralCaption = string.Format("{1} - {0}", this.pDate.ToString("yyyy/MM/dd"), _CustomerName);

            // The form is disposed when ShowDialog returns.
            using (_Form = new Form())
            {
                _Form.Text = pCaption;
                _Form.StartPosition = FormStartPosition.CenterScreen;
                _Form.Size = new Size(1200, 800);
                _Form.WindowState = FormWindowState.Maximized;
                _Form.Font = Common.GetFont(12, FontStyle.Regular);

                _SummeryEdit = new rental.General.CustomerSummaryEdit();
                _SummeryEdit.LoadData(_CustomerDataRow);
                _SummeryEdit.Dock = DockStyle.Top;
                _SummeryEdit.RemarkEditClick += EditCustomerRemark;

                #region play log grid
                _PlayLogControl = Common.NewGridControl(Common.GetFont(15, FontStyle.Regular));
                _PlayLogControl.Dock = DockStyle.Top;
                _PlayLogControl.Height = 220;
                _PlayLogView = _PlayLogControl.MainView as GridView;
                _PlayLogView.AddNewColumn("編號", "plog_number", 60, DevExpress.Utils.FormatType.Numeric, "f0", DevExpress.Utils.HorzAlignment.Center, true);
                _PlayLogView.AddNewColumn("枱號", "fls_caption", 120);
                _PlayLogView.AddNewColumn("牌種", "prg_name", 120);
                _PlayLogView.AddNewColumn("開始時間", "ptime_starttime", 120, DevExpress.Utils.FormatType.DateTime, "HH:mm", DevExpress.Utils.HorzAlignment.Center);
                _PlayLogView.AddNewColumn("結束時間", "ptime_endtime", 120, DevExpress.Utils.FormatType.DateTime, "HH:mm", DevExpress.Utils.HorzAlignment.Center);
                _PlayLogView.AddNewColumn("時間", "time_diff_formed", 100, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center);
                _PlayLogView.AddNewColumn("利是", "ptime_amount", 100, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Far, true);
                _PlayLogView.AddNewColumn("比率", "cust_percent", 100, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center);
                _PlayLogView.AddNewColumn("已結算", "closed", 100, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center);
                _PlayLogView.FocusedRowChanged += RefreshPlayLogTranDataView;
                _PlayLogView.RowCellClick += ChangeProduct;
                #endregion

                _TotalBar = new rental.General.CustomerSummaryTotalBar();
                _TotalBar.Dock = DockStyle.Top;

                #region play log tran grid
                _PlayTranControl = Common.NewGridControl(Common.GetFont(15, FontStyle.Regular));
                _PlayTranControl.Dock = DockStyle.Fill;
                _PlayTranView = _PlayTranControl.MainView as GridView;
                _PlayTranView.OptionsView.ShowFooter = true;
                _PlayTranView.AddNewColumn("時間", "ptran_datetime", 100, DevExpress.Utils.FormatType.DateTime, "HH:mm", DevExpress.Utils.HorzAlignment.Center);
                _AmountCaptionColumn = _PlayTranView.AddNewColumn("項目", "prod_name", 260);
                _PriceColumn = _PlayTranView.AddNewColumn("金額", "ptran_price", 100, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Far, true);
                _PlayTranView.AddNewColumn("數量", "ptran_qty", 80, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Far, true);
                _PaidColumn = _PlayTranView.AddNewColumn("客補", "ptran_paid", 100, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Far, true);
                _AmountColumn = _PlayTranView.AddNewColumn("總金額", "total_grand", 120, DevExpress.Utils.FormatType.Numeric, "n0", DevExpress.Utils.HorzAlignment.Far);
                _PlayTranView.AddNewColumn("備註", "ptran_remark", 200);
                _PlayTranView.AddNewColumn("已付款", "paid", 80, DevExpress.Utils.FormatType.None, "", DevExpress.Utils.HorzAlignment.Center);
                _PlayTranView.CustomDrawFooterCell += DrawProductTotal;
                _PlayTranView.RowCellClick += ProductPaidAmount;
                #endregion

                #region buttons
                FlowLayoutPanel _ButtonPanel = new FlowLayoutPanel();
                _ButtonPanel.Dock = DockStyle.Bottom;
                _ButtonPanel.Height = 70;

                Action<string, Action<Button, DataRow, DataRow>> _AddButton = (pButtonCaption, pAction) =>
                {
                    memdb.controls.button _Button = new memdb.controls.button();
                    _Button.Caption = pButtonCaption;
                    _Button.TextAlign = ContentAlignment.MiddleCenter;
                    _Button.Size = new Size(TextRenderer.MeasureText(pButtonCaption, _Button.Font).Width + 20, 60);
                    _Button.Click += delegate
                    {
                        // Each button gets the rows focused at the moment of the click, and either
                        // one may be null.
                        pAction(_Button, _PlayLogView.GetFocusedDataRow(), _PlayTranView.GetFocusedDataRow());
                    };
                    _ButtonPanel.Controls.Add(_Button);
                };

                _AddButton("新加買野", ProductAdd);
                _AddButton("修改買野", ProductEdit);
                _AddButton("刪除買野", ProductDelete);
                _AddButton(Common.GetTableFeeCaption(PlayTranType.CarFee), ShowAddCarFee);
                _AddButton(Common.GetTableFeeCaption(PlayTranType.Adjustment), ShowAdjustment);
                _AddButton("帳單", ShowTableBriefInfo);
                _AddButton("利是收據", PrintExistCustomeLuckyWording);
                _AddButton("重印發票", ReprintInvoice);
                _AddButton(Common.GetCommandCaption(rental.CommandType.Close, false), CloseNormal);
                _AddButton("結算 (不計回扣)", CloseNot120);
                _AddButton("自訂金額結算", CloseWithAdjustment);
                _AddButton("關閉", CancelForm);
                #endregion

                // The Fill grid is added first, so it gets the space the others leave. Among the
                // top-docked controls, the one added later sits higher, which puts the summary at
                // the very top and the log grid under it.
                _Form.Controls.Add(_PlayTranControl);
                _Form.Controls.Add(_TotalBar);
                _Form.Controls.Add(_PlayLogControl);
                _Form.Controls.Add(_SummeryEdit);
                _Form.Controls.Add(_ButtonPanel);

                _CloseAction = ClosePlayLogData;

                _PlayLogRefreshData = () =>
                {
                    long _FocusedAutoID = -1;
                    DataRow _Focused = _PlayLogView.GetFocusedDataRow();
                    if (_Focused != null) _FocusedAutoID = Convert.ToInt64(_Focused["_auto_id"]);

                    LoadPlayLogData();

                    // After a reload, the focus goes back to the same log by id rather than by row
                    // position.
                    if (_FocusedAutoID > -1) _PlayLogView.FocusedRowHandle = _PlayLogView.GetRowHandleByColumnValue("_auto_id", _FocusedAutoID);
                };

                _PlayLogTranRefreshData = () =>
                {
                    LoadPlayLogTranData();
                };

                // Totals of the focused log, and in the title what the open logs come to so far.
                _RefreshPlayLogTranDataView = () =>
                {
                    RefreshPlayLogData();

                    _FinalTotalAmount = 0;
                    // The view holds one row per time row, so Distinct keeps each open log's
                    // charges from being added more than once.
                    foreach (long _LogAutoID in (from DataRowView _Row in _PlayLogDataView
                                                 where Convert.ToInt32(_Row["plog_closed"]) == 0
                                                 select Convert.ToInt64(_Row["_auto_id"])).Distinct().ToList())
                    {
                        GetCustomerPlayLogTranArray(_LogAutoID, this.pDate, this.pFloorAutoID, this.pCustomerAutoID, false).ToList().ForEach(AddRateHourAmounts);
                    }

                    // With nothing open and nothing running, the title is just the caption.
                    _Form.Text = _FinalTotalAmount == 0 ? pCaption : string.Format("{0}  [未結算消費額: {1:n0}]", pCaption, _FinalTotalAmount);
                };

                // The items first: loading the logs moves the focus, which filters the items.
                _PlayLogTranRefreshData();
                _PlayLogRefreshData();
                // This runs last, once both grids hold data, so the totals and the title read the
                // loaded logs.
                _RefreshPlayLogTranDataView();

                FloorPlanForm.TimerForm(_Form);

                _Form.ShowDialog();
            }
        }

        #endregion
    }
}
