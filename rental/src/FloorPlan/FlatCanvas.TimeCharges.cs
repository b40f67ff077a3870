/*
 * Builds the time-based charge lines for a customer's play logs and prepares their stored
 * transactions for display. GetCustomerPlayLogTranArray reads one log's time segments and resolves
 * inherited ("Previous") rates. It prices each counted segment per minute, switching from Amount
 * to Amount2 once the running minutes pass a configured threshold. It then may add a return line
 * or pay-back lines when the customer's total minutes fall under a second threshold.
 * GetCustomerPlayLogTranData loads saved transactions, adds flag and total columns, and gives each
 * row a display name and sort order. GetHourMinuteText and GetCustomerName are shared formatting
 * and lookup helpers. All methods are static and reach the database through Common.DBController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Data;
using DevExpress.XtraPrinting;
using System.Data.SqlClient;
using System.IO.Compression;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using rental.FloorPlan;
using DraviNia;
using DevExpress.XtraVerticalGrid.Rows;
using Printer = System.Drawing.Printing;
using memdb;

namespace rental.FloorPlan
{
    public partial class FlatCanvas : Canvas
    {
        /// <summary>
        /// Returns charge lines grouped by time-segment key for log pLogAutoID. Rows are grouped,
        /// priced per minute against PlayPriceGrid, split at the minutenocount threshold, and then
        /// possibly refunded or topped up with pay-back lines from the customer's other closed logs
        /// that day. With pGetClosedOnly true, only a closed log yields rows, so an open log gives
        /// an empty dictionary.
        /// </summary>
        public static Dictionary<long, List<RateHourAmount>> GetCustomerPlayLogTranArray(long pLogAutoID, DateTime pDate, long pFloorAutoID, long pCustomerAutoID, bool pGetClosedOnly = false)
        {
            // Result keyed by the time-segment id that owns each group of RateHourAmount lines;
            // this is what the caller receives.
            Dictionary<long, List<RateHourAmount>> resultGroupLogTotal = new Dictionary<long, List<RateHourAmount>>();

            // Working set of segments per group key, filled from the log's rows before any pricing
            // happens.
            Dictionary<long, List<RateCalculate>> playLog = new Dictionary<long, List<RateCalculate>>();

            // Seconds are dropped so an open segment ends on a whole minute, matching the minute
            // rounding used in pricing.
            DateTime now = Common.DBController.GetSystemDateTime();
            now = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);

            int _MinuteCut = 0;
            int _MinuteCutHalf = 0;
            // Defaults used when a setting is missing or not an integer, because TryParse failures
            // leave the default in place.
            int _NoCountMinute = 120;
            int _TotalNoMinuteTotalMinute = 120;
            int _RoundAmount = 6;

            int iTempInt = 0;
            if (int.TryParse(Common.GetSetting("minutecut", "0"), out iTempInt)) _MinuteCut = iTempInt;
            iTempInt = 0;
            if (int.TryParse(Common.GetSetting("minutecuthalf", "0"), out iTempInt)) _MinuteCutHalf = iTempInt;
            iTempInt = 0;
            // Running minutes up to this threshold are charged at Amount; minutes beyond it are
            // charged at Amount2.
            if (int.TryParse(Common.GetSetting("minutenocount", "120"), out iTempInt)) _NoCountMinute = iTempInt;
            iTempInt = 0;
            // Threshold for the return and pay-back logic at the end of the method.
            if (int.TryParse(Common.GetSetting("totalminminute", "120"), out iTempInt)) _TotalNoMinuteTotalMinute = iTempInt;
            iTempInt = 0;
            if (int.TryParse(Common.GetSetting("roundamount", "6"), out iTempInt)) _RoundAmount = iTempInt;

            // One data table holds the customer's log rows for the day and floor; dv, log and the
            // later pay-back filter are all views over it.
            DataTable dtData = GetCustomerLogData(pDate, pFloorAutoID, pCustomerAutoID, false);
            // Minute total from GetCustomerTotalMinutes, used only in the gate before the return
            // and pay-back checks.
            int totalMinutes = GetCustomerTotalMinutes(pDate, pFloorAutoID, pCustomerAutoID, false, -1);

            DataView dv = new DataView(dtData);
            TimeSpan _OverallTime = new TimeSpan();
            DataView log = new DataView(dtData);
            log.RowFilter = string.Format("plog_closed=1 and _auto_id < {0} and (ptime_type={1} or ptime_type={2}) and isnull(plog_close_type,0) <> {3}", pLogAutoID, (int)(int)FloorPlanSectionType.Table, (int)(int)FloorPlanSectionType.Reserve, (int)PlayLogCloseType.ChangeTable);
            foreach (DataRowView r in log)
            {
                if (!r.Row.IsNull("ptime_starttime") && !r.Row.IsNull("ptime_endtime"))
                {
                    _OverallTime = _OverallTime + (Convert.ToDateTime(r["ptime_endtime"]) - Convert.ToDateTime(r["ptime_starttime"]));
                }
            }

            // Same table, narrowed to the requested log's rows.
            if (pGetClosedOnly) dv.RowFilter = string.Format("plog_closed=1 and _auto_id = {0}", pLogAutoID);
            else dv.RowFilter = string.Format("_auto_id = {0}", pLogAutoID);
            // Sorting by segment id is required: a Previous row inherits from whichever priced row
            // was processed just before it.
            dv.Sort = "ptime_auto_id";

            decimal _CompPercentAmount = 0;
            if (dv.Count > 0)
            {
                _CompPercentAmount = Common.GetPercent(dv[0]["plog_cust_percent"].ToString());
            }

            // Carry-over state from the last priced row, applied to later rows whose rate is
            // Previous.
            PriceRate _PreviousRate = PriceRate.None;
            decimal _PreviousAmount = 0;
            decimal _PreviousAmount2 = 0;
            long _PreviousGridAutoID = -1;
            long _PreviousLogTimeAutoID = -1;
            foreach (DataRowView r in dv)
            {
                PriceRate rate = (PriceRate)r["plp_type"];
                decimal amount = (decimal)Convert.ToDecimal(r["plp_amount"]);
                // Amount2 falls back to 0 through memdb.main.GetValue when the row has no value
                // for it.
                decimal amount2 = (decimal)Convert.ToDecimal(memdb.main.GetValue(r.Row, "plp_amount2", 0));
                FloorPlanSectionType sectType = FloorPlanSectionType.Table;
                // If ptime_type cannot be cast, the segment keeps the Table type and so still
                // counts toward time.
                try { sectType = (FloorPlanSectionType)r["ptime_type"]; }
                catch (Exception) { }
                DateTime startTime = Convert.ToDateTime(r["ptime_starttime"]);
                DateTime endTime;
                // An open segment ends now when the canvas is on today; for any other day it ends
                // at midnight after FlatCanvas.Today.
                if (r.Row.IsNull("ptime_endtime"))
                {
                    if (Instance.IsToday())
                    {
                        endTime = now;
                    }
                    else
                    {
                        endTime = FlatCanvas.Today.AddDays(1);
                    }
                }
                else
                {
                    endTime = Convert.ToDateTime(r["ptime_endtime"]);
                }
                // Two copies of the id: logTimeAutoID may be swapped for the inherited group key,
                // while timeLogAutoID always keeps this row's own id.
                long logTimeAutoID = Convert.ToInt64(r["ptime_auto_id"]);
                long timeLogAutoID = Convert.ToInt64(r["ptime_auto_id"]);
                long gridAutoID = -1;
                string timeLogCustPercent = "";
                // -1 marks a segment with no price-grid row, so the grid lookup later finds
                // nothing and the row's own amounts stay.
                if (!r.Row.IsNull("ptime_prg_auto_id")) gridAutoID = Convert.ToInt64(r["ptime_prg_auto_id"]);
                timeLogCustPercent = r["ptime_cust_percent"].ToString();

                // A Previous row takes the last priced row's rate, amounts, grid and group key.
                // The values are also written back into the DataRow, so the shared table changes
                // too.
                if (rate == PriceRate.Previous)
                {
                    r["plp_type"] = (int)_PreviousRate;
                    r["plp_amount"] = _PreviousAmount;
                    r["plp_amount2"] = _PreviousAmount2;
                    rate = _PreviousRate;
                    amount = _PreviousAmount;
                    amount2 = _PreviousAmount2;
                    gridAutoID = _PreviousGridAutoID;
                    logTimeAutoID = _PreviousLogTimeAutoID;
                }
                else if (rate == PriceRate.None)
                {
                    continue;
                }
                else
                {
                    // Any other rate becomes the carry-over for the rows that follow.
                    _PreviousRate = rate;
                    _PreviousAmount = amount;
                    _PreviousAmount2 = amount2;
                    _PreviousGridAutoID = gridAutoID;
                    _PreviousLogTimeAutoID = logTimeAutoID;
                }

                // The first row with a given key opens a new group with one segment covering its
                // own start and end.
                if (!playLog.ContainsKey(logTimeAutoID))
                {
                    playLog[logTimeAutoID] = new List<RateCalculate>();
                    resultGroupLogTotal[logTimeAutoID] = new List<RateHourAmount>();

                    playLog[logTimeAutoID].Add(new RateCalculate() { Rate = rate, Amount = amount, Amount2 = amount2, StartTime = startTime, EndTime = endTime, DisplayEndTime = endTime, PriceGridAutoID = gridAutoID, TimeLogCustPercent = timeLogCustPercent, CountTime = (sectType == FloorPlanSectionType.Table || sectType == FloorPlanSectionType.Reserve) });
                }
                else
                {
                    // A Previous row whose key already exists extends the first segment's EndTime
                    // by its own duration. It then opens its own group with EndTime equal to
                    // StartTime and the real end kept in DisplayEndTime. Example: segment 101 runs
                    // 60 minutes and segment 102 (Previous) runs 30. Group 101 ends 30 minutes
                    // later than its row, and group 102 starts and ends at the same instant.
                    TimeSpan _ = endTime - startTime;
                    playLog[logTimeAutoID][0].EndTime = playLog[logTimeAutoID][0].EndTime.Add(_);

                    playLog[timeLogAutoID] = new List<RateCalculate>();
                    resultGroupLogTotal[timeLogAutoID] = new List<RateHourAmount>();

                    playLog[timeLogAutoID].Add(new RateCalculate() { Rate = rate, Amount = amount, Amount2 = amount2, StartTime = startTime, EndTime = startTime, DisplayEndTime = endTime, PriceGridAutoID = gridAutoID, TimeLogCustPercent = timeLogCustPercent, CountTime = (sectType == FloorPlanSectionType.Table || sectType == FloorPlanSectionType.Reserve) });
                }
            }

            string sqlPriceGrid = "";
            // Price grid loaded whole and sorted by _auto_id so Find can look up a segment's
            // PriceGridAutoID.
            sqlPriceGrid = "select * from PlayPriceGrid order by prg_index";
            DataTable dtPriceGrid = Common.DBController.Fill(sqlPriceGrid);
            DataView _PriceGridDataView = new DataView(dtPriceGrid);
            _PriceGridDataView.Sort = "_auto_id";

            // Running minutes and amount across all groups, shared by the pricing delegate and the
            // return check below.
            TimeSpan _OverallPriceHourTime = new TimeSpan();
            decimal _OverallPriceHourAmount = 0;
            // Set once the running minutes pass _NoCountMinute; every later segment is then
            // charged at Amount2.
            bool _IsOver = false;

            foreach (long _LogTimeAutoID in playLog.Keys)
            {
                // Groups are priced in the dictionary's enumeration order, and the running totals
                // depend on that order.
                playLog[_LogTimeAutoID].ForEach(delegate (RateCalculate _Item)
                    {
                        // Segments that are not Table or Reserve add neither minutes nor charges.
                        if (!_Item.CountTime) return;
                        TimeSpan diff = _Item.GetDiff();
                        // Added before the branch test, so the threshold check sees the total
                        // including this segment.
                        _OverallPriceHourTime = _OverallPriceHourTime + diff;
                        // When the grid row exists, its per-minute prices replace the row's
                        // amounts, falling back to the current values if a grid column is empty.
                        int index = _PriceGridDataView.Find(_Item.PriceGridAutoID);
                        if (index >= 0)
                        {
                            _Item.Amount = (decimal)Convert.ToDecimal(memdb.main.GetValue(_PriceGridDataView[index].Row, "prg_minuteprice", _Item.Amount));
                            _Item.Amount2 = (decimal)Convert.ToDecimal(memdb.main.GetValue(_PriceGridDataView[index].Row, "prg_minuteprice2", _Item.Amount2));
                        }
                        decimal _TempPriceHour = _Item.Amount;

                        decimal _TotalAmount = 0;
                        decimal _TotalMinutes = 0;
                        // Records one charge line for the current group from _TotalAmount and
                        // _TotalMinutes, both set by the branch just before the call. It also
                        // records a negative company-percent line when the amount is non-zero, and
                        // adds the net rounded amount to the running total.
                        Action _DoLogPriceHour = delegate ()
                            {
                                resultGroupLogTotal[_LogTimeAutoID].Add(new RateHourAmount()
                                {
                                    LogTimeAutoID = _LogTimeAutoID,
                                    Amount = Math.Round(_TotalAmount, 0),
                                    Hour = _TotalMinutes,
                                    TotalAmount = Math.Round(_TotalAmount, 0)
                                });

                                // Percent comes from this segment's own TimeLogCustPercent.
                                decimal compPercentRate = Common.GetPercent(_Item.TimeLogCustPercent);

                                if (_TotalAmount != 0)
                                {
                                    // Example: a total of 300 with a 10% percent gives a discount
                                    // of 30, recorded as -30 and subtracted from the running
                                    // amount.
                                    decimal _Amt = Math.Round(_TotalAmount * compPercentRate, 0);
                                    _OverallPriceHourAmount = _OverallPriceHourAmount - _Amt;
                                    // The discount line goes to the last group in
                                    // resultGroupLogTotal.
                                    resultGroupLogTotal.Last().Value.Add(new RateHourAmount()
                                    {
                                        LogTimeAutoID = _LogTimeAutoID,
                                        Amount = _Amt * -1,
                                        Hour = 1,
                                        TotalAmount = _Amt * -1,
                                        Remark = string.Format("{0} {1:n0}% ", Common.GetTableFeeCaption(PlayTranType.CompanyPercent), (compPercentRate * 100)),
                                        Type = PlayTranType.CompanyPercent
                                    });
                                }

                                // Adds the rounded charge; together with the subtraction above,
                                // the running amount holds the net after discount.
                                _OverallPriceHourAmount = _OverallPriceHourAmount + (Math.Round(_TotalAmount, 0));
                            };

                        // Already past the threshold, so the whole segment is charged at Amount2.
                        if (_IsOver)
                        {
                            _TotalAmount = _Item.Amount2 * Convert.ToDecimal(Math.Round(diff.TotalMinutes, 0));
                            _TotalMinutes = Convert.ToDecimal(Math.Round(diff.TotalMinutes, 0));
                            _DoLogPriceHour();
                        }
                        else if (_OverallPriceHourTime.TotalMinutes <= _NoCountMinute)
                        {
                            _TotalAmount = _Item.Amount * Convert.ToDecimal(Math.Round(diff.TotalMinutes, 0));
                            _TotalMinutes = Convert.ToDecimal(Math.Round(diff.TotalMinutes, 0));
                            _DoLogPriceHour();
                        }
                        else
                        {
                            // This segment crosses the threshold and is split into two lines.
                            // iFirst is the running minutes past _NoCountMinute, charged at
                            // Amount2; the remainder is charged at Amount. Example: threshold 120,
                            // 100 minutes before and a 40-minute segment give 140 running minutes.
                            // That is 20 minutes at Amount2, then 40 - 20 = 20 minutes at Amount.
                            _IsOver = true;
                            int iFirst = Convert.ToInt32(Math.Round(_OverallPriceHourTime.TotalMinutes,0)) - _NoCountMinute;

                            _TotalMinutes = iFirst;
                            _TotalAmount = _Item.Amount2 * _TotalMinutes;
                            _DoLogPriceHour();

                            _TotalMinutes = Convert.ToInt32(Math.Round(diff.TotalMinutes, 0)) - iFirst; 
                            _TotalAmount = _Item.Amount * _TotalMinutes;
                            _DoLogPriceHour();
                        }
                   
                });
            }

            // Return and pay-back logic runs only when some group exists and
            // GetCustomerTotalMinutes is strictly under totalminminute.
            if (resultGroupLogTotal.Count > 0)
            {
                if (totalMinutes < _TotalNoMinuteTotalMinute)
                {
                    // The shared view is re-filtered to the customer's other closed logs that day.
                    dv.RowFilter = string.Format("plog_closed=1 and _auto_id <> {0}", pLogAutoID);
                    List<long> chTable = new List<long>();
                    // Starts from this log's counted minutes; each other log's table or reserve
                    // time is added to it.
                    TimeSpan tempOverallMin = _OverallPriceHourTime;

                    foreach (DataRowView r in dv)
                    {
                        FloorPlanSectionType sectType = FloorPlanSectionType.Table;
                        try
                        {
                            sectType = (FloorPlanSectionType)r["ptime_type"];
                            // A row whose type cannot be cast skips this continue and is still
                            // counted.
                            if (sectType != FloorPlanSectionType.Table && sectType != FloorPlanSectionType.Reserve) continue;
                        }
                        catch (Exception) { }

                        if (r.Row.IsNull("ptime_starttime")) continue;
                        // A log id is added once per qualifying time row, so one log can appear
                        // more than once in the IN list.
                        chTable.Add(Convert.ToInt64(r["_auto_id"]));

                        DateTime startTime = Convert.ToDateTime(r["ptime_starttime"]);
                        DateTime endTime;
                        if (r.Row.IsNull("ptime_endtime"))
                        {
                            if (Instance.IsToday())
                            {
                                endTime = now;
                            }
                            else
                            {
                                endTime = FlatCanvas.Today.AddDays(1);
                            }
                        }
                        else
                        {
                            endTime = Convert.ToDateTime(r["ptime_endtime"]);
                        }
                        // Open segments in other logs end by the same today-or-midnight rule used
                        // above.
                        tempOverallMin = tempOverallMin + (endTime - startTime);
                    }

                    // Adds one PayBackAmount line per stored PlayAmount transaction of the other
                    // counted logs. Each line carries the stored price and minutes and is attached
                    // to pLogAutoID in the last group.
                    Action _DoPayBackInclude = delegate ()
                    {
                        if (chTable.Count > 0)
                        {
                            string sqlPay = string.Format(@"select PlayLogTran.*
                                                                    , PlayPriceGrid.prg_name 
                                                                    , PlayLog._auto_id as plog_auto_id, PlayLog.plog_close_type
                                                                    from PlayLogTran 
                                                                    left join PlayLogTime on PlayLogTime._auto_id = PlayLogTran.ptran_ptime_auto_id
                                                                    left join PlayPriceGrid on PlayPriceGrid._auto_id = PlayLogTime.ptime_prg_auto_id
                                                                    left join PlayLog on PlayLog._auto_id = PlayLogTime.ptime_plog_auto_id
                                                                    where PlayLogTran.ptran_plog_auto_id in ({0}) and PlayLogTran.ptran_prod_auto_id = {1} 
                                                                    order by PlayLogTran.ptran_plog_auto_id"
                                      , string.Join(",", chTable), (int)PlayTranType.PlayAmount);
                            // Rows come back ordered by log id, so the lines follow that order.
                            DataTable dtPay = Common.DBController.Fill(sqlPay);
                            foreach (DataRow r in dtPay.Rows)
                            {
                                decimal price = Convert.ToDecimal(r["ptran_price"]);
                                // ptran_total_hour holds minutes here; it is passed to
                                // GetHourMinuteText as a minute count.
                                int totalHour = Convert.ToInt32(r["ptran_total_hour"]);
                                string chTableOriGridName = r["prg_name"].ToString();
                                long chTablePlogAutoID = Convert.ToInt64(r["plog_auto_id"]);


                                PlayLogCloseType closeType = PlayLogCloseType.Normal;
                                try { closeType = (PlayLogCloseType)(memdb.main.GetValue(r, "plog_close_type", 0)); }
                                catch (Exception) { }

                                // Display text built from the grid name and the minutes as days,
                                // hours and minutes.
                                string min_text = GetHourMinuteText(totalHour);
                                string dispName = string.Format("補回 {0} - {1}", chTableOriGridName, min_text);
                                string dispName2 = string.Format("已付扣回: {0} - {1}", chTableOriGridName, min_text);

                                resultGroupLogTotal.Last().Value.Add(new RateHourAmount()
                                {
                                    LogTimeAutoID = pLogAutoID,
                                    Amount = price,
                                    Hour = totalHour,
                                    TotalAmount = price,
                                    Remark = dispName,
                                    Type = PlayTranType.PayBackAmount
                                });
                            }
                        }
                    };

                    // When the customer's combined minutes stay within totalminminute, one
                    // ReturnAmount line cancels this log's net time charge. Its Hour is this log's
                    // rounded minutes.
                    if (tempOverallMin.TotalMinutes <= _TotalNoMinuteTotalMinute)
                    {
                        // Negating the rounded net running amount; example: a net of 450 gives a
                        // line of -450.
                        decimal _TotalPriceHourTimeAmount = Math.Round(_OverallPriceHourAmount, 0) * -1;
                        resultGroupLogTotal.Last().Value.Add(new RateHourAmount()
                        {
                            LogTimeAutoID = pLogAutoID,
                            Amount = _TotalPriceHourTimeAmount,
                            Hour = Convert.ToDecimal(Math.Round(_OverallPriceHourTime.TotalMinutes, 0)),
                            TotalAmount = _TotalPriceHourTimeAmount,
                            Remark = string.Format("未夠 {0} 分鐘回扣", _TotalNoMinuteTotalMinute.ToString("n0")),
                            Type = PlayTranType.ReturnAmount
                        });
                    }
                    else if ((tempOverallMin - _OverallPriceHourTime).TotalMinutes <= _TotalNoMinuteTotalMinute)
                    {
                        // Reached when combined minutes pass the threshold but the other logs'
                        // minutes alone do not; the other logs' stored charges are then added back
                        // as pay-back lines.
                        if (chTable.Count > 0)
                        {
                            _DoPayBackInclude();
                        }
                    }
                }
            }

            bool _IsReturnAmount = false;

            // Keys whose segments all had CountTime false still appear, with empty lists.
            return resultGroupLogTotal;
        }

        /// <summary>
        /// Loads every transaction of the customer's logs for one date and floor. It adds flag,
        /// total and paid columns, then fills prod_name and item_order for display and sorting.
        /// </summary>
        public static DataTable GetCustomerPlayLogTranData(DateTime pDate, long pFloorAutoID, long pCustomerAutoID)
        {
            // The date goes into the SQL as a yyyy/MM/dd literal; the floor and customer ids are
            // formatted in directly.
            string sqlSelect = string.Format(@"select PlayLog._auto_id, PlayLog.plog_date, PlayLog.plog_number
                                        ,PlayLogTran._auto_id as playlogtran_auto_id
                                        ,PlayLogTran.ptran_plog_auto_id
                                        ,PlayLogTran.ptran_prod_auto_id
                                        ,PlayLogTran.ptran_index
                                        ,PlayLogTran.ptran_name
                                        ,PlayLogTran.ptran_price
                                        ,PlayLogTran.ptran_qty
                                        ,PlayLogTran.ptran_paid
                                        ,PlayLogTran.ptran_total_hour
                                        ,PlayLogTran.ptran_remark
                                        ,PlayLogTran.ptran_usr_auto_id
                                        ,PlayLogTran.ptran_datetime
                                        ,PlayLogTran.ptran_inv_auto_id
                                        ,PlayLogTran.ptran_price_ori
                                        ,PlayLogTran.ptran_ptime_auto_id
                                        ,isnull(Product.pro_name,'') as prod_name
                                        ,Product.pro_name
                                        ,PlayPriceGrid.prg_name
                                        ,PlayLogDevice.dev_number
                                        from PlayLog 
                                        inner join PlayLogTran on PlayLogTran.ptran_plog_auto_id = PlayLog._auto_id
                                        left join Product on Product._auto_id = PlayLogTran.ptran_prod_auto_id

                                        left join PlayLogTime on PlayLogTime._auto_id = PlayLogTran.ptran_ptime_auto_id
                                        left join PlayPriceGrid on PlayPriceGrid._auto_id = PlayLogTime.ptime_prg_auto_id

                                        left join PlayLogDevice on PlayLogDevice.dev_id = PlayLogTran._auto_id and PlayLogDevice.dev_type='PlayLogTran'

                                        where PlayLog.plog_date = '{0}' and plog_flr_auto_id = {1} and plog_cus_auto_id = {2}
                                        order by plog_date, plog_number desc, prod_name, ptran_ptime_auto_id, ptran_index
                                        ", pDate.ToString("yyyy/MM/dd")
                                        , pFloorAutoID, pCustomerAutoID);
            DataTable dt = Common.DBController.Fill(sqlSelect);
            // checked has no expression and starts null on every row.
            dt.Columns.Add("checked", typeof(bool));
            dt.Columns.Add("isproduct", typeof(int));
            // Each flag column is 1 when ptran_prod_auto_id equals one PlayTranType value, so
            // special charge types are told apart by that id.
            dt.Columns["isproduct"].Expression = "iif(ptran_prod_auto_id >= 0,1,0)";
            dt.Columns.Add("isitem", typeof(int));
            dt.Columns["isitem"].Expression = "iif(ptran_prod_auto_id= " + ((int)PlayTranType.PlayAmount).ToString() + " ,1,0)";
            dt.Columns.Add("iscarfee", typeof(int));
            dt.Columns["iscarfee"].Expression = "iif(ptran_prod_auto_id= " + ((int)PlayTranType.CarFee).ToString() + " ,1,0)";
            dt.Columns.Add("isreturn", typeof(int));
            dt.Columns["isreturn"].Expression = "iif(ptran_prod_auto_id= " + ((int)PlayTranType.ReturnAmount).ToString() + " ,1,0)";
            dt.Columns.Add("iscomppercent", typeof(int));
            dt.Columns["iscomppercent"].Expression = "iif(ptran_prod_auto_id= " + ((int)PlayTranType.CompanyPercent).ToString() + " ,1,0)";
            dt.Columns.Add("isadjustment", typeof(int));
            dt.Columns["isadjustment"].Expression = "iif(ptran_prod_auto_id= " + ((int)PlayTranType.Adjustment).ToString() + " ,1,0)";
            dt.Columns.Add("isrounding", typeof(int));
            dt.Columns["isrounding"].Expression = "iif(ptran_prod_auto_id= " + ((int)PlayTranType.Rounding).ToString() + " ,1,0)";
            dt.Columns.Add("ispayback", typeof(int));
            dt.Columns["ispayback"].Expression = "iif(ptran_prod_auto_id= " + ((int)PlayTranType.PayBackAmount).ToString() + " ,1,0)";
            dt.Columns.Add("total", typeof(int));
            // total and total_grand are int-typed expression columns over price and qty;
            // total_grand also subtracts ptran_paid, treating null as 0.
            dt.Columns["total"].Expression = "ptran_price * ptran_qty";
            dt.Columns.Add("total_grand", typeof(int));
            dt.Columns["total_grand"].Expression = "(ptran_price * ptran_qty) - isnull(ptran_paid,0)";
            dt.Columns.Add("paid", typeof(string));
            // A row counts as paid when it is linked to an invoice id above 0.
            dt.Columns["paid"].Expression = "iif(ptran_inv_auto_id>0,'已付款','')";
            // item_order has no expression and is set by the loop below.
            dt.Columns.Add("item_order", typeof(int));

            // The flag columns hold 0 or 1, which Convert.ToBoolean turns into false or true.
            foreach (DataRow r in dt.Rows)
            {
                bool isItem = Convert.ToBoolean(r["isitem"]);
                if (isItem)
                {
                    int totalMin = Convert.ToInt32(r["ptran_total_hour"]);
                    decimal trPrice = Convert.ToDecimal(r["ptran_price"]);
                    string trName = r["ptran_name"].ToString();

                    string totalHour = GetHourMinuteText(totalMin);

                    // A negative time charge keeps its stored name; a positive one is renamed from
                    // the grid name and its minutes.
                    if (trPrice < 0)
                    {
                        r["prod_name"] = trName;
                    }
                    else
                    {
                        // With no grid name the format uses only arguments 0 and 2, so no empty
                        // name part and separator appear.
                        if (string.IsNullOrEmpty(r["prg_name"].ToString())) r["prod_name"] = string.Format("{0}: {2}", "消費額", r["prg_name"].ToString(), totalHour);
                        else r["prod_name"] = string.Format("{0}: {1} - {2}", "消費額", r["prg_name"].ToString(), totalHour);
                    }
                    // Time charges sort after car fees (10) and before returns (30).
                    r["item_order"] = 20;
                }
                else if (Convert.ToBoolean(r["iscarfee"]) || Convert.ToBoolean(r["iscomppercent"]) || Convert.ToBoolean(r["isreturn"]) || Convert.ToBoolean(r["isadjustment"]) || Convert.ToBoolean(r["ispayback"]) || Convert.ToBoolean(r["isrounding"]))
                {
                    // Car fee, adjustment and rounding rows get a caption from GetTableFeeCaption;
                    // return, pay-back and company-percent rows keep their stored ptran_name.
                    if (!Convert.ToBoolean(r["isreturn"]) && !Convert.ToBoolean(r["ispayback"]) && !Convert.ToBoolean(r["iscomppercent"]))
                    {
                        r["prod_name"] = Common.GetTableFeeCaption(Convert.ToInt32(r["ptran_prod_auto_id"]));
                    }
                    else
                    {
                        r["prod_name"] = r["ptran_name"];
                    }
                    // Company-percent rows match none of these branches, so their item_order stays
                    // null.
                    if (Convert.ToBoolean(r["iscarfee"])) r["item_order"] = 10;
                    else if (Convert.ToBoolean(r["isreturn"])) r["item_order"] = 30;
                    else if (Convert.ToBoolean(r["isadjustment"])) r["item_order"] = 40;
                    else if (Convert.ToBoolean(r["ispayback"])) r["item_order"] = 50;
                    else if (Convert.ToBoolean(r["isrounding"])) r["item_order"] = 60;
                }
                else
                {
                    // Every other row, such as an ordinary product, shares order 50 with pay-back
                    // rows.
                    r["item_order"] = 50;
                }
            }

            return dt;
        }

        /// <summary>
        /// Formats a minute count as days, hours and minutes, leaving out leading zero units.
        /// Example: 45 gives "45分鐘", 90 gives "1小時 30分鐘", and 1500 gives "1日 1小時 0分鐘".
        /// </summary>
        public static string GetHourMinuteText(int pMinutes)
        {
            TimeSpan diff = new TimeSpan(0, pMinutes, 0);
            string min_text = "";
            // The format string is chosen by size while all three values are always passed, so
            // unused placeholders are simply not shown.
            if (diff.TotalDays >= 1) min_text = "{0}日 {1}小時 {2}分鐘";
            else if (diff.TotalHours >= 1) min_text = "{1}小時 {2}分鐘";
            else min_text = "{2}分鐘";
            // TimeSpan components are used, so a negative count falls to the minutes-only form and
            // shows a negative Minutes part, such as -30 for -90.
            return string.Format(min_text, diff.Days.ToString("f0"), diff.Hours.ToString("f0"), diff.Minutes.ToString("f0"));
        }

        /// <summary>
        /// Convenience overload that throws away the customer row.
        /// </summary>
        public static string GetCustomerName(long pAutoID, bool pNameOnly = false)
        {
            DataRow drCus = null;
            return GetCustomerName(pAutoID, pNameOnly, ref drCus);
        }

        /// <summary>
        /// Looks up one customer by id and returns the name, or the name with the trimmed code in
        /// brackets when a code exists. Returns an empty string when no row is found.
        /// </summary>
        public static string GetCustomerName(long pAutoID, bool pNameOnly, ref DataRow pDataRow)
        {
            string s = "";
            // The id is formatted straight into the query.
            DataTable dt = Common.DBController.Fill(string.Format("select _auto_id, cus_code, cus_name, cus_remark from customer where _auto_id = {0}", pAutoID));
            if (dt.Rows.Count > 0)
            {
                if (pNameOnly) s = dt.Rows[0]["cus_name"].ToString();
                else
                {
                    // A code that is blank after trimming is treated as absent.
                    if (string.IsNullOrEmpty(dt.Rows[0]["cus_code"].ToString().Trim())) s = string.Format("{0}", dt.Rows[0]["cus_name"]);
                    else s = string.Format("{0} ({1})", dt.Rows[0]["cus_name"], dt.Rows[0]["cus_code"].ToString().Trim());
                }
                // pDataRow is set only when a row exists; otherwise the caller's value is left as
                // it was.
                pDataRow = dt.Rows[0];
            }
            return s;
        }
    }
}
