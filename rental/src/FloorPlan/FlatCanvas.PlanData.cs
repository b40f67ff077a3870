/*
 * Loads and caches the data a floor-plan canvas shows for one floor and one date, and offers
 * lookups, hit tests, file export and import over the drawn boxes. LoadFlatData fills the flat and
 * overdue views. LoadCustomerData rebuilds the customer and favourite lists and then calls
 * RefreshCustomerPlayLog, which writes each customer's play-log times for CurrentDateTime and
 * CurrentAutoID onto those same objects and rebuilds the closed-customer page. Hit tests walk the
 * unit collection and keep the first group-key box that matches. Static helpers run standalone
 * queries for customer lists, price grids, closed checks, total minutes and expiry status.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DraviNia;
using IxraFen.General.Message;
using System.Data;
using System.Diagnostics;

namespace rental.FloorPlan
{
    public partial class FlatCanvas : Canvas
    {
        /// <summary>
        /// Returns the first favourite on the current shortcut page whose LastKey is empty, ordered
        /// by alias then name, and ties it to the given box by setting its LastKey to the box key.
        /// LastKey is empty when RefreshCustomerPlayLog found no open time row for the customer and
        /// nothing has assigned one since. Returns null when the page has no such customer.
        /// </summary>
        public CustomerInfo GetInitCustomerInfoFavourite(DrawItemBox pBox)
        {
            CustomerInfo _Result = null;
            // The filter runs before Skip and Take, so paging counts only eligible favourites;
            // with ListTopIndex 10 and ListPageCount 5 the query yields the 11th to 15th eligible
            // entries, and only the first of those is used.
            var _CustomerIquery = (from _Item in _CustomerFavouriteList
                                   where _Item.IsFavourite == true
                                        && _Item.LastKey == ""
                                   orderby _Item.Alias, _Item.Name
                                   select _Item).Skip(CustomerShortcutPaging.ListTopIndex).Take(CustomerShortcutPaging.ListPageCount);

            // The query is deferred, so Count() and First() each run it again over the current
            // list contents.
            if (_CustomerIquery.Count() > 0)
            {
                _Result = _CustomerIquery.First();
                // Once LastKey is set, this customer no longer passes the filter, so the next call
                // on the same page returns the following eligible favourite.
                _Result.LastKey = pBox.Info.Key;
            }
            return _Result;
        }

        #region interface
        /// <summary>
        /// Removes every unit and then invalidates so the control repaints without them.
        /// </summary>
        public void ClearAllUnit()
        {
            RemoveAllUnit();
            Invalidate();
        }

        /// <summary>
        /// Returns the hit string of the first group-key box, in unit collection order, whose info
        /// reports a hit at the point. When the box has a key, the key and a dot are prefixed, so
        /// key "A1" and hit "X" give "A1.X". Returns an empty string when no box reports a hit.
        /// </summary>
        public string GetHitTest(PointF pPoint, bool pIncludeSubColumn)
        {
            string _Result = "";
            GetUnitCollection().ForEach((_Unit) =>
            {
                if (!IsGroupKey(_Unit as DrawItemBox))
                    return;

                // ForEach cannot stop early, so once a result is set, later units are still
                // visited but ignored; this keeps the first match in collection order.
                if (string.IsNullOrEmpty(_Result))
                {
                    DrawItemBox _ItemBox = _Unit as DrawItemBox;
                    string _HitTest = _ItemBox.Info.GetHitTest(pPoint, pIncludeSubColumn);
                    if (!string.IsNullOrEmpty(_HitTest))
                    {
                        if (!string.IsNullOrEmpty(_ItemBox.Info.Key))
                        {
                            _Result = string.Format("{0}.{1}", _ItemBox.Info.Key, _HitTest);
                        }
                        else
                        {
                            _Result = _HitTest;
                        }
                    }
                }
            });
            return _Result;
        }

        /// <summary>
        /// Returns the first group-key box, in collection order, whose area overlaps the point, or
        /// null when none does.
        /// </summary>
        public DrawItemBox GetHitTestBox(PointF pPoint)
        {
            DrawItemBox _Result = null;
            GetUnitCollection().ForEach((_Unit) =>
            {
                if (!IsGroupKey(_Unit as DrawItemBox))
                    return;

                if (_Result == null)
                {
                    DrawItemBox _ItemBox = _Unit as DrawItemBox;
                    // The probe is a 1-by-1 rectangle starting at the point. Because it reaches
                    // one unit right and down, a point up to one unit left of or above the area
                    // still counts, while a point exactly on the area's right or bottom edge does
                    // not.
                    if (_ItemBox.Info.Area.IntersectsWith(new RectangleF(pPoint, new SizeF(1, 1))))
                    {
                        _Result = _ItemBox;
                    }
                }
            });
            return _Result;
        }

        /// <summary>
        /// Looks up a flat row by code in the view built by LoadFlatData. Returns null before the
        /// first load or when no row matches.
        /// </summary>
        public DataRow FindFlatData(string pKey)
        {
            DataRow _Result = null;

            if (_FlatDataView != null)
            {
                // Find searches the view's sort column, which LoadFlatData sets to flat_code; it
                // returns -1 when no row matches.
                int _RowIndex = _FlatDataView.Find(pKey);
                if (_RowIndex >= 0)
                {
                    _Result = _FlatDataView[_RowIndex].Row;
                }
            }

            return _Result;
        }

        /// <summary>
        /// Clears the closed list, reloads flats for the current floor and date, then reloads
        /// customers, which also re-reads play logs. RefreshClosedCustomer recreates the closed
        /// list only when CurrentAutoID is above zero, so for any other floor id the list stays
        /// null.
        /// </summary>
        public void RefreshFlatData()
        {
            _CustomerClosedList = null;
            LoadFlatData(CurrentAutoID, CurrentDateTime);
            LoadCustomerData();
        }

        /// <summary>
        /// Reads every customer with its listing name and rebuilds both lists. Favourites are the
        /// same CustomerInfo instances as in the main list, so a LastKey set through one list is
        /// seen in the other.
        /// </summary>
        public void LoadCustomerData()
        {
            ClearHighlight(true);

            _CustomerDataTable = Common.DBController.Fill(string.Format(@"select Customer.*
                                                                        , Listings.lst_name
                                                                        from Customer 
                                                                        left join Listings on Listings._auto_id = Customer.cus_type
                                                                        order by Customer.cus_code, Customer.cus_name"));
            _CustomerDataView = new DataView(_CustomerDataTable);
            // The view is sorted by cus_code so customer rows can be found by code.
            _CustomerDataView.Sort = "cus_code";

            // Both lists are cleared before refilling so repeated loads do not duplicate entries.
            _CustomerList.Clear();
            _CustomerFavouriteList.Clear();

            foreach (DataRow _Row in _CustomerDataTable.Rows)
            {
                long _AutoID = Convert.ToInt64(_Row["_auto_id"]);
                string _Name = _Row["cus_name"].ToString();
                string _Alias = _Row["cus_code"].ToString();

                // A cus_gender of 0 gives GenderMale true; any other value gives false.
                bool _GenderMale = Convert.ToInt32(_Row["cus_gender"]) == 0 ? true : false;
                // cus_marketing is read through GetValue with a default of 0, and only the value 1
                // marks a favourite.
                bool _IsFavourite = Convert.ToInt32(memdb.main.GetValue(_Row, "cus_marketing", 0)) == 1 ? true : false;
                string _Remark = _Row["cus_remark"].ToString();
                // DailyRemark is filled from the same cus_remark column as Remark.
                string _DailyRemark = _Row["cus_remark"].ToString();

                string _TypeName = _Row["lst_name"].ToString();
                // cus_type is read with a default of -1 and converted through its string form.
                long _TypeAutoID = Convert.ToInt64(memdb.main.GetValue(_Row, "cus_type", -1).ToString());
                var _Info = new CustomerInfo() { AutoID = _AutoID, Name = _Name, Alias = _Alias, IsFavourite = _IsFavourite, GenderMale = _GenderMale, Remark = _Remark, DailyRemark = _DailyRemark, TypeAutoID = _TypeAutoID, TypeName = _TypeName };
                _CustomerList.Add(_Info);

                if (_IsFavourite == true)
                    _CustomerFavouriteList.Add(_Info);
            }

            // The play-log refresh must run after the lists are rebuilt, because it writes log
            // entries and current-position fields onto these new objects.
            RefreshCustomerPlayLog();
        }
        
        /// <summary>
        /// Retries the play-log refresh only when an earlier RefreshCustomerPlayLog got a null
        /// table. The flag is cleared first, so a new failure sets it again.
        /// </summary>
        public void CheckRefreshCustomerPlayLog()
        {
            if (_ReloadCustomerPlayLogNeed)
            {
                _ReloadCustomerPlayLogNeed = false;
                RefreshCustomerPlayLog();
            }
        }

        /// <summary>
        /// Under LockObject, reads the unclosed play logs for CurrentDateTime together with their
        /// time rows on floor CurrentAutoID. For every customer in _CustomerList it then rebuilds
        /// LogInfoList and the Last fields from the rows that match its AutoID. It finishes by
        /// rebuilding the closed-customer page.
        /// </summary>
        public void RefreshCustomerPlayLog()
        {
            lock (LockObject)
            {
                // Because the where clause tests PlayLogTime columns, play logs without a time row
                // on this floor drop out despite the left join.
                string _SelectCmd = string.Format(@"select PlayLog.*
                                            , PlayLogTime._auto_id as ptime_auto_id
                                            , PlayLogTime.ptime_starttime
                                            , PlayLogTime.ptime_endtime
                                            , PlayLogTime.ptime_flr_auto_id
                                            , PlayLogTime.ptime_fls_key
                                            , PlayLogTime.ptime_key
                                            , PlayLogTime.ptime_remark
                                            , PlayLogTime.ptime_type
                                            from PlayLog 
                                            left join PlayLogTime on PlayLogTime.ptime_plog_auto_id = PlayLog._auto_id
                                            where PlayLog.plog_date = '{0}' and PlayLogTime.ptime_flr_auto_id = {1} and PlayLog.plog_closed = 0
                                            order by PlayLogTime.ptime_starttime, PlayLogTime.ptime_endtime"
                                        , CurrentDateTime.ToString("yyyy/MM/dd")
                                        , CurrentAutoID);

                DataTable _Dt = Common.DBController.Fill(_SelectCmd);
                // A null table leaves all customer data as it was and sets the flag that
                // CheckRefreshCustomerPlayLog acts on.
                if (_Dt != null)
                {
                    DataView _PlayLogDataView = new DataView(_Dt);
                    // Sorting by plog_cus_auto_id lets FindRows return the rows of one customer by
                    // its AutoID.
                    _PlayLogDataView.Sort = "plog_cus_auto_id";
                    _CustomerList.ForEach((_Info) =>
                    {
                        // These fields are reset so a customer with no open time row ends with an
                        // empty LastKey and LastLogAutoID -1. Number and LastDateTime are not
                        // reset here.
                        _Info.LogInfoList.Clear();
                        _Info.LastKey = "";
                        _Info.LastCellKey = "";
                        _Info.LastLogAutoID = -1;

                        foreach (DataRowView _RowView in _PlayLogDataView.FindRows(_Info.AutoID))
                        {
                            DataRow _Row = _RowView.Row;
                            long _LogAutoID = Convert.ToInt64(_Row["_auto_id"]);
                            long _LogTimeAutoID = Convert.ToInt64(_Row["ptime_auto_id"]);

                            DateTime? _StartTime = null;
                            DateTime? _EndTime = null;

                            if (!_Row.IsNull("ptime_starttime"))
                                _StartTime = (DateTime?)Convert.ToDateTime(_Row["ptime_starttime"]);

                            if (!_Row.IsNull("ptime_endtime"))
                                _EndTime = (DateTime?)Convert.ToDateTime(_Row["ptime_endtime"]);

                            // Type is read from ptime_type with a default of 0 and cast to
                            // FloorPlanSectionType.
                            LogInfo _LogInfo = new LogInfo()
                            {
                                LogAutoID = _LogAutoID,
                                LogTimeAutoID = _LogTimeAutoID,
                                StartTime = _StartTime,
                                EndTime = _EndTime,
                                Key = _Row["ptime_fls_key"].ToString(),
                                CellKey = _Row["ptime_key"].ToString(),
                                Type = (FloorPlanSectionType)memdb.main.GetValue(_Row, "ptime_type", 0)
                            };

                            // A time row with no end time is open. Its log number, section key,
                            // cell key, start time and log id become the customer's current
                            // position. If several rows are open, the last one the loop visits
                            // wins.
                            if (_EndTime.HasValue == false)
                            {
                                _Info.Number = Convert.ToInt32(_Row["plog_number"]);
                                _Info.LastKey = _Row["ptime_fls_key"].ToString();
                                _Info.LastCellKey = _Row["ptime_key"].ToString();
                                _Info.LastDateTime = _StartTime;
                                _Info.LastLogAutoID = _LogAutoID;
                            }

                            // Every row is added to LogInfoList, whether open or ended.
                            _Info.LogInfoList.Add(_LogInfo);
                        }
                    });
                    // The closed page is rebuilt while the lock is still held.
                    RefreshClosedCustomer();
                }
                else
                {
                    _ReloadCustomerPlayLogNeed = true;
                }
            }
        }

        /// <summary>
        /// Moves the closed-list start forward by one page and steps back if that reaches or passes
        /// the total from the last refresh. With 23 records, a page size of 10 and a start of 20,
        /// the start becomes 30, which is not below 23, so it returns to 20.
        /// </summary>
        public void NextCustomerClosedPage()
        {
            CustomerClosedListTopIndex = CustomerClosedListTopIndex + CustomerClosedListPageCount;
            if (!(CustomerClosedListTopIndex < CustomerClosedListTotalRecords))
                CustomerClosedListTopIndex = CustomerClosedListTopIndex - CustomerClosedListPageCount;
            RefreshClosedCustomer();
        }

        /// <summary>
        /// Moves the start back one page and clamps it at 0; a start of 5 with a page size of 10
        /// gives -5, which becomes 0.
        /// </summary>
        public void PreviousCustomerClosedPage()
        {
            CustomerClosedListTopIndex = CustomerClosedListTopIndex - CustomerClosedListPageCount;
            if (!(CustomerClosedListTopIndex > 0))
                CustomerClosedListTopIndex = 0;
            RefreshClosedCustomer();
        }

        /// <summary>
        /// For a floor id above zero, builds a new dictionary of customers that have a closed log
        /// and no open log on the current date and floor, with the most recently closed first.
        /// Every row from CustomerClosedListTopIndex to the end is added; the page count is used
        /// only by the paging methods.
        /// </summary>
        public void RefreshClosedCustomer()
        {
            if (this.CurrentAutoID > 0)
            {
                // Keys are new CustomerInfo objects, separate from the instances in _CustomerList,
                // and every value is an empty string.
                _CustomerClosedList = new Dictionary<FlatCanvas.CustomerInfo, string>();

                DataTable _Dt = GetCustomerAllExistData(this.CurrentDateTime, this.CurrentAutoID, true);

                DataView _DataView = new DataView(_Dt);
                // plog_timestamp holds each customer's latest closed timestamp, so descending
                // order lists the most recent closings first.
                _DataView.Sort = "plog_timestamp desc";

                // The total counts every matching row, including the skipped ones, and the paging
                // methods clamp against it.
                CustomerClosedListTotalRecords = _DataView.Count;

                int _SkipCounter = 0;
                foreach (DataRowView _RowView in _DataView)
                {
                    if (_SkipCounter < CustomerClosedListTopIndex)
                    {
                        _SkipCounter++;
                    }
                    else
                    {
                        DataRow _Row = _RowView.Row;

                        long _AutoID = Convert.ToInt64(_Row["_auto_id"]);
                        string _Name = _Row["cus_name"].ToString();
                        string _Alias = _Row["cus_code"].ToString();

                        bool _GenderMale = Convert.ToInt32(_Row["cus_gender"]) == 0 ? true : false;
                        bool _IsFavourite = Convert.ToInt32(memdb.main.GetValue(_Row, "cus_marketing", 0)) == 1 ? true : false;

                        CustomerInfo _Info = new CustomerInfo() { AutoID = _AutoID, Name = _Name, Alias = _Alias, IsFavourite = _IsFavourite, GenderMale = _GenderMale };
                        _CustomerClosedList[_Info] = "";
                        // Debug.Print is conditional on DEBUG, so this line has no effect in
                        // release builds.
                        Debug.Print("empty customer close");
                        _SkipCounter++;
                    }
                }
            }
        }

        /// <summary>
        /// Sets CurrentDateTime but not CurrentAutoID. It reads the flats on the floor whose start
        /// and end dates include the date, both ends inclusive, with contract-type name and
        /// colours, and sorts them by flat_code for FindFlatData.
        /// </summary>
        public void LoadFlatData(long pAutoID, DateTime pDate)
        {
            CurrentDateTime = pDate;
            string _SelectCmd = string.Format(@"select Flat.*
                                        , ContractType.cot_name, ContractType.cot_forecolor, ContractType.cot_backcolor
                                        from Flat 
                                        left join ContractType on ContractType._auto_id = Flat.flat_cot_auto_id
                                        where ('{0}' >= flat_startdate and '{0}' <= flat_enddate) 
                                        and flat_flr_auto_id = {1}
                                        order by flat_startdate, flat_enddate", pDate.ToString("yyyy/MM/dd"), pAutoID);

            _FlatDataTable = Common.DBController.Fill(_SelectCmd);
            _FlatDataView = new DataView(_FlatDataTable);
            _FlatDataView.Sort = "flat_code";

            // The overdue query has no floor filter. It returns one row per expense whose invoice
            // id is zero or less on a flat ending on or before the date, so a flat with three such
            // expenses appears three times.
            _FlatOverdueDataTable = Common.DBController.Fill(string.Format(@"select Flat._auto_id, Flat.flat_code
                                                                                from Flat
                                                                                inner join FloorPlanExpense on FloorPlanExpense.flx_flat_auto_id = Flat._auto_id
	                                                                            where FloorPlanExpense.flx_inv_auto_id <= 0
	                                                                            and Flat.flat_enddate <= '{0}'
	                                                                            ", pDate.ToString("yyyy/MM/dd")));
            _FlatOverDataView = new DataView(_FlatOverdueDataTable);
            _FlatOverDataView.Sort = "flat_code";
        }

        /// <summary>
        /// Counts overdue rows with the given flat code. When pAutoID is not -1, rows of that flat
        /// id are left out. The overdue table must already be loaded by LoadFlatData.
        /// </summary>
        public int GetFlatOverdueCount(string pFlatCode, long pAutoID)
        {
            int _Result = 0;
            object _Value = 0;
            // Doubling single quotes keeps the code a single literal in the DataTable filter; a
            // code such as O'Neil becomes 'O''Neil', and null becomes an empty string.
            string _FlatCode = (pFlatCode ?? "").Replace("'", "''");
            if (pAutoID == -1)
                _Value = _FlatOverdueDataTable.Compute("count(_auto_id)", string.Format("flat_code = '{0}'", _FlatCode));
            else
                _Value = _FlatOverdueDataTable.Compute("count(_auto_id)", string.Format("_auto_id <> {0} and flat_code = '{1}'", pAutoID, _FlatCode));

            // If Compute returns DBNull, that does not parse, so the result is
            // 0.
            if (int.TryParse(_Value.ToString(), out _Result))
            {
                return _Result;
            }
            return 0;
        }

        /// <summary>
        /// Without an end date the result is the unrent status. With one, it starts from the rent
        /// status and returns the first expiry entry, in load order, whose expiry date for the
        /// current date is on or after the end date. If the first entry's date is 10 March and the
        /// end date is 5 March, that entry is chosen. LoadExpiry must run first to fill these
        /// fields.
        /// </summary>
        public ExpiryInfo GetExpiryInfo(DateTime? pEndDate, DateTime pCurrentDate)
        {
            ExpiryInfo _Result = _UnrentStatus;

            if (pEndDate.HasValue)
            {
                _Result = _RentStatus;
                foreach (ExpiryInfo _Info in _ExpiryStatusList)
                {
                    DateTime _ExpDate = _Info.GetExpiryDate(pCurrentDate);
                    if (_ExpDate >= pEndDate)
                    {
                        _Result = _Info;
                        break;
                    }
                }
            }

            return _Result;
        }

        /// <summary>
        /// Rebuilds the expiry list from the Expiry table. exy_type 1 sets the rent status, 0 sets
        /// the unrent status, and any other value joins the expiry list in type, days, name order.
        /// </summary>
        public void LoadExpiry()
        {
            string _SelectCmd = "select * from Expiry order by exy_type, exy_days, exy_name";
            DataTable _Dt = Common.DBController.Fill(_SelectCmd);

            // Only the list is cleared. The rent and unrent fields keep their old values when the
            // table has no row of that type, and when there are several rows of one type the last
            // one wins.
            _ExpiryStatusList.Clear();

            foreach (DataRow _Row in _Dt.Rows)
            {
                // The colours are stored as 32-bit ARGB integers; Type starts as Rent and is
                // reassigned in each branch below.
                var _Info = new ExpiryInfo()
                {
                    Type = ExpiryType.Rent,
                    Days = Convert.ToInt32(_Row["exy_days"]),
                    ForeColor = Color.FromArgb(Convert.ToInt32(_Row["exy_forecolor"])),
                    BackColor = Color.FromArgb(Convert.ToInt32(_Row["exy_backcolor"])),
                    Name = _Row["exy_name"].ToString()
                };

                if (Convert.ToInt32(_Row["exy_type"]) == 1)
                {
                    _Info.Type = ExpiryType.Rent;
                    _RentStatus = _Info;
                }
                else if (Convert.ToInt32(_Row["exy_type"]) == 0)
                {
                    _Info.Type = ExpiryType.Unrent;
                    _UnrentStatus = _Info;
                }
                else
                {
                    _Info.Type = ExpiryType.Expiry;
                    _ExpiryStatusList.Add(_Info);
                }
            }
        }

        /// <summary>
        /// Same choice as GetExpiryInfo, but it reads the Expiry table on every call and keeps no
        /// state. It returns null when the table lacks a default row of the needed type and no
        /// expiry entry matches.
        /// </summary>
        public static ExpiryInfo CheckExpiryInfo(DateTime? pEndDate, DateTime pCurrentDate)
        {
            ExpiryInfo _Result = null;
            ExpiryInfo _RentDefault = null;
            ExpiryInfo _NoRentDefault = null;

            List<ExpiryInfo> _ExpiryStatusList = new List<ExpiryInfo>();

            string _SelectCmd = "select * from Expiry order by exy_type, exy_days, exy_name";
            DataTable _Dt = Common.DBController.Fill(_SelectCmd);

            foreach (DataRow _Row in _Dt.Rows)
            {
                var _Info = new ExpiryInfo()
                {
                    Type = ExpiryType.Rent,
                    Days = Convert.ToInt32(_Row["exy_days"]),
                    ForeColor = Color.FromArgb(Convert.ToInt32(_Row["exy_forecolor"])),
                    BackColor = Color.FromArgb(Convert.ToInt32(_Row["exy_backcolor"])),
                    Name = _Row["exy_name"].ToString()
                };

                if (Convert.ToInt32(_Row["exy_type"]) == 1)
                {
                    _Info.Type = ExpiryType.Rent;
                    _RentDefault = _Info;
                }
                else if (Convert.ToInt32(_Row["exy_type"]) == 0)
                {
                    _Info.Type = ExpiryType.Unrent;
                    _NoRentDefault = _Info;
                }
                else
                {
                    _Info.Type = ExpiryType.Expiry;
                    _ExpiryStatusList.Add(_Info);
                }
            }

            // Unlike GetExpiryInfo, the scan below runs even without an end date.
            if (!pEndDate.HasValue)
                _Result = _NoRentDefault;
            else
                _Result = _RentDefault;

            foreach (ExpiryInfo _Info in _ExpiryStatusList)
            {
                DateTime _ExpDate = _Info.GetExpiryDate(pCurrentDate);

                // With a null end date, the lifted comparison is false for every entry, so the
                // unrent default is kept.
                if (_ExpDate >= pEndDate)
                {
                    _Result = _Info;
                    break;
                }
            }
            return _Result;
        }

        /// <summary>
        /// Renders the canvas into a new bitmap that the caller owns. The unit bounding box is
        /// widened to at least 500 by 500, and the bitmap spans from the origin to that box plus a
        /// 100 margin. An area at (20, 30) sized 300 by 800 becomes 500 by 800, giving a 620 by 930
        /// bitmap. pArea is passed to DrawArea unchanged and does not affect the bitmap size.
        /// </summary>
        public Bitmap GetBitmap(Rectangle pArea)
        {
            RectangleF _Area = GetSelectedAreaRect(GetUnitCollection());
            if (_Area.Width < 500)
                _Area.Width = 500;
            if (_Area.Height < 500)
                _Area.Height = 500;

            Bitmap _Bitmap = new Bitmap(Convert.ToInt32(_Area.X) + Convert.ToInt32(_Area.Width) + 100
                                      , Convert.ToInt32(_Area.Y) + Convert.ToInt32(_Area.Height) + 100);

            using (Graphics _Graphics = Graphics.FromImage(_Bitmap))
            {
                _Graphics.CompositingQuality = CompositingQuality.HighQuality;
                _Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                _Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                base.DrawArea(_Graphics, pArea, false);
            }
            return _Bitmap;
        }

        /// <summary>
        /// Reads a file written by ExportTo and adds every box that deserializes to a non-null
        /// value. Existing units are kept, so importing adds to the current plan.
        /// </summary>
        public void ImportFrom(string pFile)
        {
            List<byte[]> _List = new List<byte[]>();
            using (Stream _Stream = File.Open(pFile, FileMode.Open))
            {
                var _Formatter = new BinaryFormatter();
                // The binder limits which types the formatter may resolve; any other type ends
                // Deserialize with a SerializationException.
                _Formatter.Binder = new ByteListBinder();
                object _Obj = _Formatter.Deserialize(_Stream);
                _List = _Obj as List<byte[]>;
            }

            _List.ForEach((_Item) =>
            {
                DrawItemBox _ItemBox = DrawItemBox.Deserialize(_Item);
                if (_ItemBox != null)
                {
                    AddUnit(_ItemBox, false, false);
                }
            });
            // A single repaint after all boxes are added, rather than one per box.
            InvalidateOptimized(false);
        }

        /// <summary>
        /// Serializes each unit to bytes and writes the list with BinaryFormatter, which is the
        /// format ImportFrom reads. File.Create overwrites an existing file. A success message is
        /// shown afterwards.
        /// </summary>
        public void ExportTo(string pFile)
        {
            List<byte[]> _Result = new List<byte[]>();
            GetUnitCollection().ForEach((_Unit) =>
            {
                DrawItemBox _ItemBox = _Unit as DrawItemBox;
                byte[] _Byte = _ItemBox.Serialize();
                _Result.Add(_Byte);
            });

            using (FileStream _Stream = File.Create(pFile))
            {
                var _Formatter = new BinaryFormatter();
                _Formatter.Serialize(_Stream, _Result);
                _Stream.Flush();
                _Stream.Close();
            }

            Common.ShowMessage("平面已儲存。", MessageType.Success);
        }

        private sealed class ByteListBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the named type and accepts only List&lt;byte[]&gt;, byte[] and byte[][]. A
            /// name that does not resolve gives null, which matches none of these and throws.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type _Type = Type.GetType(typeName + ", " + assemblyName);
                if (_Type == typeof(List<byte[]>) || _Type == typeof(byte[]) || _Type == typeof(byte[][]))
                    return _Type;
                throw new SerializationException("Unexpected type in floor plan file: " + typeName);
            }
        }

        #endregion

        #region static method

        /// <summary>
        /// Returns customers that have no unclosed play log on the date for the floor. Here the
        /// floor is matched on PlayLog.plog_flr_auto_id, not on the time rows.
        /// </summary>
        public static DataTable GetCustomerAvailableData(DateTime pDateTime, long pFloorAutoID)
        {
            string _SelectCmd = string.Format(@"select Customer.*, Listings.lst_name from Customer
                                            left join Listings on Listings._auto_id = Customer.cus_type
                                            where not exists (select plog_cus_auto_id 
                                            from PlayLog where plog_date = '{0}' and plog_flr_auto_id = {1} and plog_closed=0 and Customer._auto_id = PlayLog.plog_cus_auto_id)
                                            order by cus_code, cus_name", pDateTime.ToString("yyyy/MM/dd"), pFloorAutoID);
            DataTable _Dt = Common.DBController.Fill(_SelectCmd);
            _Dt.Columns.Add("gender", typeof(string));
            // The computed column gives the first literal when cus_gender is 0 and the second for
            // any other value.
            _Dt.Columns["gender"].Expression = "iif(cus_gender=0,'男','女')";

            return _Dt;
        }

        /// <summary>
        /// With pCloseOnly, it returns customers that have at least one closed log and no open log
        /// on the date and floor, plus their latest closed plog_timestamp and listing name, which
        /// RefreshClosedCustomer sorts on. Otherwise it returns every customer with any log that
        /// day, without those two columns.
        /// </summary>
        public static DataTable GetCustomerAllExistData(DateTime pDateTime, long pFloorAutoID, bool pCloseOnly = false)
        {
            string _Where = "";

            if (pCloseOnly)
            {
                _Where = string.Format(@"select Customer.* 
                                            , ( select top 1 plog_timestamp from PlayLog where plog_closed=1 and plog_date = '{0}' and plog_flr_auto_id = {1} and Customer._auto_id = PlayLog.plog_cus_auto_id order by plog_timestamp desc ) as plog_timestamp
                                            , Listings.lst_name
                                            from Customer
                                            left join Listings on Listings._auto_id = Customer.cus_type
                                            where 
                                            exists (select plog_cus_auto_id 
                                                    from PlayLog where plog_closed=1 and plog_date = '{0}' and plog_flr_auto_id = {1} and Customer._auto_id = PlayLog.plog_cus_auto_id)
                                            and not exists (select plog_cus_auto_id 
                                                    from PlayLog where plog_closed=0 and plog_date = '{0}' and plog_flr_auto_id = {1} and Customer._auto_id = PlayLog.plog_cus_auto_id)
                                            order by cus_code, cus_name"
                                            , pDateTime.ToString("yyyy/MM/dd"), pFloorAutoID);
            }
            else
            {
                _Where = string.Format(@"select Customer.* from Customer
                                            where exists (select plog_cus_auto_id 
                                            from PlayLog where plog_date = '{0}' and plog_flr_auto_id = {1} and Customer._auto_id = PlayLog.plog_cus_auto_id)
                                            order by cus_code, cus_name", pDateTime.ToString("yyyy/MM/dd"), pFloorAutoID);
            }

            DataTable _Dt = Common.DBController.Fill(_Where);
            _Dt.Columns.Add("gender", typeof(string));
            _Dt.Columns["gender"].Expression = "iif(cus_gender=0,'男','女')";

            return _Dt;
        }

        /// <summary>
        /// Returns one row per play-log time on the date and floor. Closed mode needs a closed log
        /// and an ended time; open mode needs an unclosed log and an open time. The inner join on
        /// FloorPlanSection drops times whose section key has no section on that floor, and each
        /// matching PlayLogDevice row adds one more row.
        /// </summary>
        public static DataTable GetCustomerAllPlayingData(DateTime pDateTime, long pFloorAutoID, bool pClosedOnly = false, bool pShowCarFee = false)
        {
            string _CarFee = "";
            if (pShowCarFee)
            {
                // car_fee is the first PlayLogTran price for the time's log whose product id
                // equals the fixed format argument, or 0.00 when there is none.
                _CarFee = string.Format(@", ISNULL((select top 1 ptran_price from PlayLogTran where ptran_prod_auto_id = {0} and ptran_plog_auto_id = PlayLogTime.ptime_plog_auto_id), 0.00) as car_fee"
                                        , -2);
            }

            string _WhereString = "";
            string _ClosedOnly = "";
            if (pClosedOnly)
            {
                _ClosedOnly = " and PlayLog.plog_closed=1 and not PlayLogTime.ptime_endtime is null";
            }
            else
            {
                _ClosedOnly = " and PlayLog.plog_closed=0 and PlayLogTime.ptime_endtime is null";
            }

            _WhereString = string.Format(@"select Customer.*, PlayLogTime.ptime_starttime, PlayLogTime.ptime_endtime, PlayPriceGrid.prg_name, PlayPriceGrid._auto_id as prg_auto_id
                                        , PlayLogTime._auto_id as ptime_auto_id
                                        , PlayLog._auto_id as plog_auto_id, PlayLog.plog_number, PlayLog.plog_flr_auto_id, PlayLog.plog_closed
                                        , FloorPlanSection.fls_caption
                                        , Listings.lst_name 
                                        , PlayLogDevice.dev_number
                                        " + _CarFee
                                        + @"
                                        from Customer
                                        inner join PlayLog on Customer._auto_id = PlayLog.plog_cus_auto_id
                                        inner join PlayLogTime on PlayLogTime.ptime_plog_auto_id = PlayLog._auto_id

                                        inner join FloorPlanSection on FloorPlanSection.fls_flr_auto_id = PlayLogTime.ptime_flr_auto_id 
                                        and FloorPlanSection.fls_key = PlayLogTime.ptime_fls_key

                                        left join PlayPriceGrid on PlayPriceGrid._auto_id = PlayLogTime.ptime_prg_auto_id
                                        left join Listings on Listings._auto_id = Customer.cus_type

                                        left join PlayLogDevice on PlayLogDevice.dev_id = PlayLogTime._auto_id and PlayLogDevice.dev_type='PlayLogTime'

                                        where 
                                        PlayLog.plog_date = '{0}' and PlayLog.plog_flr_auto_id = {1} 
                                        {2}
                                        order by PlayLog.plog_number desc, PlayLogTime.ptime_starttime desc, Customer.cus_code, Customer.cus_name"
                                        , pDateTime.ToString("yyyy/MM/dd"), pFloorAutoID, _ClosedOnly);

            DataTable _Dt = Common.DBController.Fill(_WhereString);
            _Dt.Columns.Add("gender", typeof(string));
            _Dt.Columns["gender"].Expression = "iif(cus_gender=0,'男','女')";

            return _Dt;
        }

        public static DataTable GetCustomerAllData()
        {
            string _SelectCmd = string.Format(@"select Customer.*, Listings.lst_name  from Customer
                                            left join Listings on Listings._auto_id = Customer.cus_type
                                            order by cus_code, cus_name");
            DataTable _Dt = Common.DBController.Fill(_SelectCmd);

            _Dt.Columns.Add("gender", typeof(string));

            _Dt.Columns["gender"].Expression = "iif(cus_gender=0,'男','女')";

            return _Dt;
        }

        /// <summary>
        /// A grid id of -1 or less selects every price grid linked to the section through
        /// PlayPrice; any other id selects only that grid. Rows are ordered by grid index and then
        /// detail time.
        /// </summary>
        public static DataTable GetPriceGrid(long pFloorAutoID, string pSectionKey, DateTime pStartTime, long pPriceGridAutoID = -1)
        {
            string _SelectCmd = "";
            if (pPriceGridAutoID <= -1)
            {
                _SelectCmd = string.Format(@"select prg_name, PlayPriceGridDetail.*, PlayPriceGrid.prg_index from FloorPlanSection
                                            inner join PlayPrice on PlayPrice.plp_fls_auto_id = FloorPlanSection._auto_id
	                                        inner join PlayPriceGrid on PlayPriceGrid._auto_id = PlayPrice.plp_prg_auto_id
                                            inner join PlayPriceGridDetail on PlayPriceGridDetail.prd_prg_auto_id = PlayPriceGrid._auto_id
                                            where fls_flr_auto_id = {0} and fls_key = '{1}'
                                            order by prg_index, PlayPriceGridDetail.prd_time, PlayPriceGridDetail._auto_id", pFloorAutoID, (pSectionKey ?? "").Replace("'", "''"));
            }
            else
            {
                _SelectCmd = string.Format(@"select prg_name, PlayPriceGridDetail.*, PlayPriceGrid.prg_index from PlayPriceGrid 
                                            inner join PlayPriceGridDetail on PlayPriceGridDetail.prd_prg_auto_id = PlayPriceGrid._auto_id
                                            where PlayPriceGrid._auto_id = {0} 
                                            order by prg_index, PlayPriceGridDetail.prd_time, PlayPriceGridDetail._auto_id", pPriceGridAutoID);
            }

            DataTable _Dt = Common.DBController.Fill(_SelectCmd);
            // time, hours and hours_string are computed per row below from pStartTime and the
            // database server's current time.
            _Dt.Columns.Add("time", typeof(DateTime));
            _Dt.Columns.Add("hours", typeof(decimal));
            _Dt.Columns.Add("hours_string", typeof(string));

            DateTime _Now = Common.DBController.GetSystemDateTime();
            // Seconds are dropped so they do not cut a minute from the remaining time. For a
            // target of 15:31, 14:10:45 would leave 1:20:15, while 14:10:00 leaves 1:21.
            _Now = new DateTime(_Now.Year, _Now.Month, _Now.Day, _Now.Hour, _Now.Minute, 0);

            foreach (DataRow _Row in _Dt.Rows)
            {
                decimal _Prd_time = Convert.ToDecimal(_Row["prd_time"]);
                // Each row's time is the start plus prd_time hours plus one minute. A start of
                // 14:00 with prd_time 1.5 gives 15:31.
                DateTime _Time = pStartTime.AddMinutes((double)(_Prd_time * 60)).AddMinutes(1);
                _Row["time"] = _Time;

                TimeSpan _Ts = _Time - _Now;
                double _Diff = _Ts.TotalHours;
                if (_Diff >= 0)
                {
                    // hours holds fractional total hours, so 1 hour 21 minutes is stored as 1.35.
                    _Row["hours"] = _Diff;
                    if (_Ts.Hours > 0)
                        _Row["hours_string"] = string.Format("{0:00} 小時 {1:00} 分鐘", _Ts.Hours, _Ts.Minutes);
                    else
                        _Row["hours_string"] = string.Format("{1:00} 分鐘", _Ts.Hours, _Ts.Minutes);
                }
                else
                {
                    _Row["hours"] = DBNull.Value;
                    _Row["hours_string"] = DBNull.Value;
                }

                // A row whose time falls on a later calendar day than the start gets null, even
                // when it lies in the future.
                if (pStartTime.ToString("yyyy/MM/dd") != _Time.ToString("yyyy/MM/dd"))
                {
                    _Row["hours"] = DBNull.Value;
                    _Row["hours_string"] = DBNull.Value;
                }
            }
            return _Dt;
        }

        /// <summary>
        /// Returns false only when the customer has an unclosed log on the date with a time row on
        /// this floor. A customer with no such row, including one whose open log has no time rows,
        /// counts as closed.
        /// </summary>
        public static bool GetIsCustomerClosed(DateTime pDate, long pFloorAutoID, long pCustomerAutoID)
        {
            bool _Result = true;

            string _SelectCmd = string.Format(@"select PlayLog.plog_closed
                                            from PlayLog 
                                            left join PlayLogTime on PlayLogTime.ptime_plog_auto_id = PlayLog._auto_id
                                            where plog_date = '{0}' and ptime_flr_auto_id = {1} and plog_cus_auto_id = {2}
                                            and plog_closed = 0
                                            ", pDate.ToString("yyyy/MM/dd"), pFloorAutoID, pCustomerAutoID);
            DataTable _Dt = Common.DBController.Fill(_SelectCmd);
            if (_Dt.Rows.Count > 0)
            {
                _Result = false;
            }

            return _Result;
        }

        /// <summary>
        /// Sums the minutes between start and end over the customer's time rows on the date and
        /// floor, restricted to the ptime_type and plog_close_type values passed as format
        /// arguments. A time with no end adds 0. pClosedOnly keeps only closed logs, and an exclude
        /// id above zero leaves that log out.
        /// </summary>
        public static int GetCustomerTotalMinutes(DateTime pDate, long pFloorAutoID 
            , long pCustomerAutoID, bool pClosedOnly = false
            , long pExcludeAutoID = -1)
        {
            int _Result = 0;

            string _And = "";
            if (pClosedOnly)
                _And = " and plog_closed = 1";

            if (pExcludeAutoID > 0)
                _And += " and PlayLog._auto_id <> " + pExcludeAutoID;

            // DATEDIFF with MINUTE counts minute boundaries crossed, so 10:59:50 to 11:00:10
            // counts as 1.
            string _SelectCmd = string.Format(@"select sum( isnull(DATEDIFF(MINUTE, ptime_starttime, ptime_endtime),0) ) as total_time_diff
                                            from PlayLog 
                                            inner join PlayLogTime on PlayLogTime.ptime_plog_auto_id = PlayLog._auto_id
                                                                    and plog_date = '{0}' 
                                                                    and plog_cus_auto_id = {2}

                                            where ptime_flr_auto_id = {1}
                                            and (ptime_type={3} or ptime_type={4})
                                            and isnull(plog_close_type,0) <> {5}
                                            " + _And + @"
                                            "
                                        , pDate.ToString("yyyy/MM/dd"), pFloorAutoID, pCustomerAutoID
                                        , 1
                                        , 2
                                        , 1
                                                      );

            // The current result, 0, is passed as the second argument alongside the query.
            _Result = Common.DBController.ExecuteScalar<int>(_SelectCmd, _Result);

            return _Result;
        }

        #endregion
    }
}
