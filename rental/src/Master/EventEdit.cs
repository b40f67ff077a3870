/*
 * Provides the editor control for one calendar event, a date and remark with text and background
 * colors linked to a flat or car record, plus static helpers that build the event listing dialog
 * around it. OnShowListingFlat builds search panels and a grid. Its buttons route through OnAdd or
 * OnEdit to ShowEditForm, which hosts a new EventEdit in an editform. The save button calls
 * OnSaveData, which runs IsValid and then SaveData, and may insert repeated copies through
 * SaveNewData. It then sets the dialog result OK, so ShowEditForm returns true and the grid
 * reloads. Type, FlatAutoID and CurrentDataRow carry state between loading and saving, and Type
 * must be set before LoadData because it picks which column fills the code box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using IxraFen.Database;
using Message = IxraFen.General.Message;

using memdb;
using memdb.controls;
using rental.Master;

namespace rental.Master
{
    public partial class EventEdit : UserControl
    {
        /// <summary>
        /// Starts as a Flat editor with white text on royal blue, the same defaults ClearData
        /// restores. The repeat combo is filled from the EventGenerateType enum, with each entry's
        /// display text from Common.GetGenerateString.
        /// </summary>
        public EventEdit()
        {
            InitializeComponent();

            Type = EventType.Flat;

            aForeColor.Color = Color.White;
            aBackColor.Color = Color.RoyalBlue;

            aGenerateType.ClearValue(true);
            aGenerateType.AddEnum<EventGenerateType>((_Value) => { return Common.GetGenerateString(_Value); });
            aGenerateType.RefreshDataSource();
        }

        /// <summary>
        /// Id of the linked flat or car row, written to eve_type_auto_id. LoadData or a pick in
        /// aSearch_Click sets it; it stays 0 on a new control until then, so IsValid rejects the
        /// form.
        /// </summary>
        public long FlatAutoID { get; set; }

        private bool _Loading = false;    // True = Load data from data row.
        /// <summary>
        /// Row being edited, or null for a new event. SaveData reads its _auto_id to choose INSERT
        /// or UPDATE and keeps its parent id and done flag.
        /// </summary>
        public DataRow CurrentDataRow = null;

        /// <summary>
        /// Chooses the code caption, the column shown in the code box, the validation message and
        /// the eve_type value stored with the event.
        /// </summary>
        public EventType Type { get; set; }

        /// <summary>
        /// Passes straight through to the code box, which the designer leaves disabled so only code
        /// sets it.
        /// </summary>
        public String FlatCode
        {
            get { return aCode.Text; }
            set { aCode.Text = value; }
        }

        #region "Load Data"

        /// <summary>
        /// For a null row this falls back to ClearData. Setting aDate.Value can raise
        /// aDate_ValueChanged, so loading also resets the repeat start date through
        /// RefreshGenerate.
        /// </summary>
        public void LoadData(DataRow pDataRow)
        {
            _Loading = true;

            CurrentDataRow = pDataRow;
            if (pDataRow != null)
            {
                FlatAutoID = Convert.ToInt64(pDataRow["eve_type_auto_id"]);

                // A Car event shows flat_code in the box; any other Type shows flat_contract.
                // aSearch_Click makes the same choice.
                aCode.Text = pDataRow[Type == EventType.Car ? "flat_code" : "flat_contract"].ToString();

                // Without a stored start date the field takes the day from
                // Common.DBController.GetSystemDateTime with the time part dropped.
                if (!pDataRow.IsNull("eve_startdate"))
                    aDate.Value = Convert.ToDateTime(pDataRow["eve_startdate"]);
                else
                    aDate.Value = Common.DBController.GetSystemDateTime().Date;

                aRemark.Text = pDataRow["eve_remark"].ToString();

                // Colors are stored as ARGB integers written by ToArgb in SaveData, so FromArgb
                // restores the same color.
                aForeColor.Color = Color.FromArgb(Convert.ToInt32(pDataRow["eve_forecolor"]));
                aBackColor.Color = Color.FromArgb(Convert.ToInt32(pDataRow["eve_backcolor"]));

                // A missing eve_done counts as 0. Only the value 1 shows the completed text; every
                // other value shows the not-completed text.
                int _Done = Convert.ToInt32(memdb.main.GetValue(pDataRow, "eve_done", 0));
                if (_Done == 1)
                    aStatus.Text = "已完成";
                else
                    aStatus.Text = "未完成";
            }
            else
            {
                ClearData();

            }

            _Loading = false;
        }

        /// <summary>
        /// Only the display fields and CurrentDataRow are reset. FlatAutoID and the code box keep
        /// their values, so a previously chosen record stays linked.
        /// </summary>
        public void ClearData()
        {
            CurrentDataRow = null;

            aStatus.Text = "-";
            aDate.Value = Common.DBController.GetSystemDateTime().Date;
            aRemark.Text = "";
            aForeColor.Color = Color.White;
            aBackColor.Color = Color.RoyalBlue;
        }

        #endregion

        #region "Utilities" 
        /// <summary>
        /// Call after setting Type; ShowEditForm does so. Any Type other than Flat gets the car
        /// plate caption.
        /// </summary>
        public void RefreshTypeCaption()
        {
            if (Type == EventType.Flat)
            {
                aCodeCaption.Text = "租約編號:";
            }
            else
            {
                aCodeCaption.Text = "車牌:";
            }
        }
        #endregion


        #region "Validate Data"

        /// <summary>
        /// Checks run in order and only the first failure shows a message. With no linked record
        /// and a Type that is neither Flat nor Car, the form still fails, but without a message. A
        /// remark of only spaces passes, since only null or empty text is refused.
        /// </summary>
        public Boolean IsValid()
        {
            Boolean _isSuccess = true;

            if (FlatAutoID <= 0)
            {
                if (Type == EventType.Flat)
                    Common.ShowMessage("請選擇租約編號！", Message.MessageType.Hand);
                else if (Type == EventType.Car)
                    Common.ShowMessage("請選擇車牌！", Message.MessageType.Hand);

                _isSuccess = false;
            }
            else if (String.IsNullOrEmpty(aRemark.Text))
            {
                Common.ShowMessage("請輸入備註！", Message.MessageType.Hand);
                _isSuccess = false;
            }


            return _isSuccess;
        }
        #endregion


        #region Save Data
        /// <summary>
        /// Inserts a copy of the current remark, colors and Type as a new event dated pDate and
        /// linked to pParentAutoID through eve_parent_auto_id. Start and end are both pDate, year,
        /// month and day are 0, and the copy is enabled and not done. It returns the new _auto_id,
        /// or -1 when Execute reports failure.
        /// </summary>
        public long SaveNewData(long pParentAutoID, DateTime pDate)
        {
            long _AutoID = -1;

            String _NewSQL = @"INSERT INTO [Event]
                       ([eve_type_auto_id]
                       ,[eve_startdate]
                       ,[eve_enddate]
                       ,[eve_year]
                       ,[eve_month]
                       ,[eve_day]
                       ,[eve_remark]
                       ,[eve_parent_auto_id]
                       ,[eve_enabled]
                        ,[eve_forecolor]
                        ,[eve_backcolor]
                        ,[eve_type]
                        ,[eve_done])
                 VALUES
                       (@1
                       ,@2
                       ,@3
                       ,@4
                       ,@5
                       ,@6
                       ,@7
                       ,@8
                       ,@9
                        ,@10
                        ,@11
                        ,@12
                        ,@13)";
            // The third argument is true here, as it is for inserts in SaveData, where
            // ResultAutoID is read after execution.
            var _NewCMD = new CommandInfo(_NewSQL, IxraFen.Database.CommandType.Text, true);

            _NewCMD.AddParameter("@1", DbType.Int64, FlatAutoID);
            _NewCMD.AddParameter("@2", DbType.DateTime, pDate);
            _NewCMD.AddParameter("@3", DbType.DateTime, pDate);
            _NewCMD.AddParameter("@4", DbType.Int32, 0);
            _NewCMD.AddParameter("@5", DbType.Int32, 0);
            _NewCMD.AddParameter("@6", DbType.Int32, 0);
            _NewCMD.AddParameter("@7", DbType.String, aRemark.Text);
            _NewCMD.AddParameter("@8", DbType.Int64, pParentAutoID);
            _NewCMD.AddParameter("@9", DbType.Int32, 1);
            _NewCMD.AddParameter("@10", DbType.Int32, aForeColor.Color.ToArgb());
            _NewCMD.AddParameter("@11", DbType.Int32, aBackColor.Color.ToArgb());
            _NewCMD.AddParameter("@12", DbType.Int32, (int)Type);
            _NewCMD.AddParameter("@13", DbType.Int32, 0);

            Boolean _Success = Common.DBController.Execute(_NewCMD);

            if (_Success)
                _AutoID = _NewCMD.ResultAutoID;

            return _AutoID;
        }

        public bool SaveData(ref long pNewAutoID)
        {
            // -1 stays the key when there is no loaded row, which selects the INSERT. A loaded row
            // whose _auto_id is -1 would also be inserted.
            long _AutoID = -1;
            Boolean _isSuccess = false;

            String _SQLString = "";

            if (CurrentDataRow != null)
                _AutoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);

            if (_AutoID == -1)
            {
                _SQLString = @"INSERT INTO [Event]
                       ([eve_type_auto_id]
                       ,[eve_startdate]
                       ,[eve_enddate]
                       ,[eve_year]
                       ,[eve_month]
                       ,[eve_day]
                       ,[eve_remark]
                       ,[eve_parent_auto_id]
                       ,[eve_enabled]
                        ,[eve_forecolor]
                        ,[eve_backcolor]
                        ,[eve_type]
                        ,[eve_done])
                 VALUES
                       (@1
                       ,@2
                       ,@3
                       ,@4
                       ,@5
                       ,@6
                       ,@7
                       ,@8
                       ,@9
                        ,@10
                        ,@11
                        ,@12
                        ,@13)";
            }
            else
            {
                _SQLString = @"UPDATE [Event]
                           SET [eve_type_auto_id] = @1
                              ,[eve_startdate] = @2
                              ,[eve_enddate] = @3
                              ,[eve_year] = @4
                              ,[eve_month] = @5
                              ,[eve_day] = @6
                              ,[eve_remark] = @7
                              ,[eve_parent_auto_id] = @8
                              ,[eve_enabled] = @9
                                ,[eve_forecolor] = @10
                                ,[eve_backcolor] = @11
                                ,[eve_type] = @12
                                ,[eve_done] = @13
                         WHERE _auto_id = @0";
            }

            // The flag is true only for the INSERT, matching the case where the caller reads
            // ResultAutoID.
            var _CMD = new CommandInfo(_SQLString, IxraFen.Database.CommandType.Text, (_AutoID == -1));

            // @0 is always added but only the UPDATE's WHERE clause uses it.
            _CMD.AddParameter("@0", DbType.Int64, _AutoID);
            _CMD.AddParameter("@1", DbType.Int64, FlatAutoID);
            // Start and end both take the picked day with the time cut off, so an event always
            // covers a single day.
            _CMD.AddParameter("@2", DbType.DateTime, aDate.Value.Date);
            _CMD.AddParameter("@3", DbType.DateTime, aDate.Value.Date);
            // Year, month and day are always saved as 0; only the start and end dates carry the
            // date.
            _CMD.AddParameter("@4", DbType.Int32, 0);
            _CMD.AddParameter("@5", DbType.Int32, 0);
            _CMD.AddParameter("@6", DbType.Int32, 0);
            _CMD.AddParameter("@7", DbType.String, aRemark.Text);
            // A new event is stored with eve_parent_auto_id = -1 and eve_done = 0; an edited event
            // keeps the parent and done status of its loaded row.
            _CMD.AddParameter("@8", DbType.Int64, CurrentDataRow != null ? Convert.ToInt64(memdb.main.GetValue(CurrentDataRow, "eve_parent_auto_id", -1)) : -1);
            // Every saved event is marked enabled.
            _CMD.AddParameter("@9", DbType.Int32, 1);
            _CMD.AddParameter("@10", DbType.Int32, aForeColor.Color.ToArgb());
            _CMD.AddParameter("@11", DbType.Int32, aBackColor.Color.ToArgb());
            _CMD.AddParameter("@12", DbType.Int32, (int)Type);
            // A new event starts as not done; an edit keeps the loaded row's eve_done, with 0 when
            // the column is missing.
            _CMD.AddParameter("@13", DbType.Int32, CurrentDataRow != null ? Convert.ToInt32(memdb.main.GetValue(CurrentDataRow, "eve_done", 0)) : 0);

            _isSuccess = Common.DBController.Execute(_CMD);

            if (_isSuccess)
            {
                // OnSaveData uses this id as the parent of generated copies only when
                // CurrentDataRow is null.
                pNewAutoID = _CMD.ResultAutoID;
            }

            return _isSuccess;
        }
        #endregion


        #region "General Data Form Event" 
        /// <summary>
        /// Builds and shows the modal event list for pType. Two search panels share one date range,
        /// but only the panel matching pType is added to the form and read when the grid reloads.
        /// _OwnerKey is the lowercased enum name, so Flat gives permission keys such as
        /// "flat-event-edit".
        /// </summary>
        public static void OnShowListingFlat(object sender, ButtonClickArgs e, EventType pType)
        {

            String _OwnerKey = pType.ToString().ToLower();

            #region "Search Panel"
            var _FlatSearch = new FlatCarSearchPanel(EventType.Flat);
            _FlatSearch.LoadOwner(pType);
            var _FlatCarSearch = new FlatCarSearchPanel();
            _FlatCarSearch.LoadOwner(pType);

            _FlatSearch.RangeStartDate = Common.DBController.GetSystemDateTime().Date;
            // The default range runs from today to the same day next month. AddMonths clamps to
            // the shorter month, so the 31st moves to the 30th when the next month has 30 days.
            _FlatSearch.RangeEndDate = _FlatSearch.RangeStartDate.AddMonths(1).Date;
            _FlatSearch.ShowDateRangePanel();


            // The car panel copies the flat panel's range so both open on the same dates.
            _FlatCarSearch.RangeStartDate = _FlatSearch.RangeStartDate;
            _FlatCarSearch.RangeEndDate = _FlatSearch.RangeEndDate;
            _FlatCarSearch.ShowDateRangePanel();
            
            #endregion

            #region "Data Grid"

            var _Grid = new grid();
            _FlatSearch.OnSearch += (object sender2, EventArgs e2) =>{
                _Grid.ReloadData();
            };
            _FlatCarSearch.OnSearch += (object sender2, EventArgs e2) =>
            {
                _Grid.ReloadData();
            };

            // The SQL is rebuilt on every reload from the current search panel values, so a search
            // only needs to call ReloadData.
            _Grid.ReloadDataRequest += (object sender2, EventArgs e2) =>
            {
                String _SQL = "";

                String _whereString = "";

                List<String> _Where = new List<String>();
                // The type filter is always present, so every query has a where clause and only
                // returns events of pType.
                _Where.Add(String.Format(" eve_type = {0} ", (int)pType));

                if (pType == rental.EventType.Flat)
                {
                    DateTime _RangeStartDate = _FlatSearch.RangeStartDate;
                    DateTime _RangeEndDate = _FlatSearch.RangeEndDate;

                    // The end date is made inclusive by comparing against the following day. A
                    // range of the 1st to the 15th becomes eve_startdate >= the 1st and < the
                    // 16th, which keeps events on the 15th whatever their time.
                    _Where.Add(String.Format(" (eve_startdate >= '{0}' and eve_startdate < '{1}')", _RangeStartDate.ToString("yyyy/MM/dd"), _RangeEndDate.AddDays(1).ToString("yyyy/MM/dd")));

                    // For AreaAutoID, OwnerAutoID and DoneStatus, -1 means no filter.
                    if (_FlatSearch.AreaAutoID != -1)
                        _Where.Add(
                            String.Format(" FloorPlan.flr_blg_auto_id = '{0}' "                            
                            , _FlatSearch.AreaAutoID));

                    if (!String.IsNullOrEmpty(_FlatSearch.Floor))
                        _Where.Add(
                            String.Format(" FloorPlan.flr_floor = '{0}' "
                            , Common.ReplaceSqlQuote(_FlatSearch.Floor)));

                    if (!String.IsNullOrEmpty(_FlatSearch.Block))
                        _Where.Add(
                            String.Format(" Flat.flat_block = '{0}' "                                    
                            , Common.ReplaceSqlQuote(_FlatSearch.Block)));

                    if (!String.IsNullOrEmpty(_FlatSearch.Number))
                        _Where.Add(
                            String.Format(" FloorPlan.flr_block = '{0}' "
                            , Common.ReplaceSqlQuote(_FlatSearch.Number)));

                    // Code and contract match anywhere in the text ('%x%'), while the car search
                    // at the code filter below matches only a prefix ('x%').
                    if (!String.IsNullOrEmpty(_FlatSearch.Code))
                        _Where.Add(
                            String.Format(" Flat.flat_code like '%{0}%' "
                            , Common.ReplaceSqlQuote(_FlatSearch.Code)));

                    if (!String.IsNullOrEmpty(_FlatSearch.Contract))
                        _Where.Add(
                            String.Format(" Flat.flat_contract like '%{0}%' "
                            , Common.ReplaceSqlQuote(_FlatSearch.Contract)));

                    if (_FlatSearch.OwnerAutoID != -1)
                        _Where.Add(
                            String.Format(" FloorPlan.flr_own_auto_id = '{0}' "
                            , _FlatSearch.OwnerAutoID));
                    if (_FlatSearch.DoneStatus != -1)
                        _Where.Add(
                            String.Format(" Event.eve_done = {0} "
                            , _FlatSearch.DoneStatus));

                    if (_Where.Count > 0)
                    {
                        _whereString = " where " + String.Join(" and ", _Where.ToArray());
                    }

                    // The flat query inner joins FloorPlan, so events whose flat has no matching
                    // floor plan are left out. Owner and building come through the floor plan.
                    _SQL += String.Format(
                         @"select Event.*
                                                , Flat.flat_code, flat_contract, flat_number, flat_floor, flat_block, flat_enabled, flat_contract
                                                , Owner.own_name, Owner.own_contact, Owner.own_tel
                                                , Building.blg_name
                                                , FloorPlan.flr_caption, FloorPlan.flr_address, FloorPlan.flr_floor, FloorPlan.flr_block
                                                from [Event]
                                                left join [Flat] on Flat._auto_id = Event.eve_type_auto_id
                                                inner join [FloorPlan] on FloorPlan._auto_id = Flat.flat_flr_auto_id
                                                left join [Owner] on Owner._auto_id = FloorPlan.flr_own_auto_id
                                                left join [Building] on Building._auto_id = FloorPlan.flr_blg_auto_id
                                                {0}
                                                order by eve_startdate desc, Flat.flat_code"
                         , _whereString);
                }
                else if (pType == rental.EventType.Car)
                {
                    DateTime _RangeStartDate = _FlatCarSearch.RangeStartDate;
                    DateTime _RangeEndDate = _FlatCarSearch.RangeEndDate;

                    // Car events use the same inclusive date range, read from the car panel.
                    _Where.Add(String.Format(" (eve_startdate >= '{0}' and eve_startdate < '{1}')", _RangeStartDate.ToString("yyyy/MM/dd"), _RangeEndDate.AddDays(1).ToString("yyyy/MM/dd")));
                    
                    if (!String.IsNullOrEmpty(_FlatCarSearch.Code))
                        _Where.Add(
                            String.Format(" Flat.flat_code like '{0}%' "
                            , Common.ReplaceSqlQuote(_FlatCarSearch.Code)));

                    if (_FlatCarSearch.OwnerAutoID != -1)
                        _Where.Add(
                            String.Format(" Flat.flat_own_auto_id = '{0}' "
                            , _FlatCarSearch.OwnerAutoID));

                    if (_FlatCarSearch.DoneStatus != -1)
                        _Where.Add(
                            String.Format(" Event.eve_done = {0} "
                            , _FlatCarSearch.DoneStatus));

                    if (_Where.Count > 0)
                    {
                        _whereString = " where " + String.Join(" and ", _Where.ToArray());
                    }

                    // The car query has no FloorPlan join; owner and building are taken directly
                    // from the Flat row.
                    _SQL += String.Format(
                         @"select Event.*
                                                , Flat.flat_code, flat_contract, flat_number, flat_floor, flat_block, flat_enabled, flat_contract
                                                , Owner.own_name, Owner.own_contact, Owner.own_tel
                                                , Building.blg_name
                                                from [Event]
                                                left join [Flat] on Flat._auto_id = Event.eve_type_auto_id
                                                left join [Owner] on Owner._auto_id = Flat.flat_own_auto_id
                                                left join [Building] on Building._auto_id = Flat.flat_blg_auto_id
                                                {0}
                                                order by eve_startdate desc, Flat.flat_code, eve_remark"
                         , _whereString);
                }


                DataTable _Table = Common.DBController.Fill(_SQL);

                // The view is built before the computed columns are added, but it still sees them
                // because a DataView reads the table's current columns.
                DataView _View = new DataView(_Table);

                _Table.Columns.Add("isdone", typeof(bool));
                // isdone is true only when eve_done is 1; it feeds the checkbox column in the
                // grid.
                _Table.Columns["isdone"].Expression = "eve_done = 1";

                if (pType == rental.EventType.Flat)
                {
                    _Table.Columns.Add("stop_rent", typeof(bool));
                    // stop_rent is true whenever flat_enabled is anything but 1.
                    _Table.Columns["stop_rent"].Expression = "flat_enabled<>1";

                    _Table.Columns.Add("status", typeof(string));
                    // A stopped flat gets the stop-rent label; otherwise a non-empty contract
                    // gives the rented label and an empty one the not-rented label.
                    _Table.Columns["status"].Expression = "iif(stop_rent,'停租', iif(flat_contract<>'','已租','未租') )";

                    
                    // Status is filtered on the view after the query, not in SQL. An empty choice
                    // or the all-status option shows every row.
                    if (String.IsNullOrEmpty(_FlatSearch.Status) || _FlatSearch.Status == "所有")
                    {
                    }
                    else
                    {
                        _View.RowFilter = String.Format("status = '{0}'", _FlatSearch.Status);
                    }


                }

                _Grid.SetDataTable(_View);
            };

            
            // Data is loaded first; the column list is then defined between StartAddColumn and
            // EndAddColumn.
            _Grid.ReloadData();

            _Grid.StartAddColumn();

            _Grid.AddColumn(" ", "isdone", 30, typeof(bool), DataGridViewContentAlignment.MiddleCenter);
            _Grid.AddColumn("日期", "eve_startdate", 100, typeof(DateTime), DataGridViewContentAlignment.MiddleLeft, Common.DateFormat);
            _Grid.AddColumn("事件", "eve_remark", 200);

            if (pType == rental.EventType.Flat)
            {

                _Grid.AddColumn("麻雀館", "flr_caption", 100);
                _Grid.AddColumn("大廈", "blg_name", 120);

                _Grid.AddColumn("編號", "flat_code", 150);
                _Grid.AddColumn("租約號碼", "flat_contract", 100);

                
                _Grid.AddColumn("地址", "flr_address", 200);
                _Grid.AddColumn("樓層", "flr_floor", 65);
                _Grid.AddColumn("單位", "flr_block", 65);


                _Grid.AddColumn("聯絡人", "own_contact", 120);
                _Grid.AddColumn("電話", "own_tel", 120);
            }
            else if (pType == rental.EventType.Car)
            {
                _Grid.AddColumn("車牌", "flat_code", 100);
                _Grid.AddColumn("車主", "own_name", 180);

                _Grid.AddColumn("聯絡人", "own_contact", 120);
                _Grid.AddColumn("電話", "own_tel", 120);
            }

            _Grid.EndAddColumn();

            // Clicking a row opens the editor only when the user holds the edit permission, and
            // the grid reloads only if the edit was saved.
            _Grid.DataRowClicked += (object sender2, EventArgs e2) =>
                {
                    if (!Common.CheckUserKey(_OwnerKey + "-event-edit")) return;

                    DataRow _DataRow = _Grid.GetDataRow();
                    if (_DataRow != null)
                    {
                        if (ShowEditForm(_DataRow, pType))
                            _Grid.ReloadData();
                    }
                };

            #endregion

            // The list form is disposed when its modal dialog closes.
            using (var _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 1000;
                _ListForm.Height = 600;
                _ListForm.Text = Common.GetEventCaption(pType) + " - 事件資料";

                // Each button's last argument enables it from the user's permission key for this
                // type. Add and edit capture pType in a lambda; delete works without it.
                _ListForm.AddButton("加入", "add", Keys.F2, true, (object sender2, ButtonClickArgs e2) => { OnAdd(sender2, e2, pType); }, null, Common.CheckUserKey(_OwnerKey + "-event-add"));
                _ListForm.AddButton("更改", "edit", Keys.F3, true, (object sender2, ButtonClickArgs e2) => { OnEdit(sender2, e2, pType); }, null, Common.CheckUserKey(_OwnerKey + "-event-edit"));
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, OnDelete, null, Common.CheckUserKey(_OwnerKey + "-event-delete"));

                // Toggles the selected event between done and not done after a confirmation. On
                // success the grid's DataRow is updated in place, so the isdone column refreshes
                // without a reload. An eve_done value other than 0 or 1 leaves the row unchanged.
                _ListForm.AddButton("完成/未完成", "edit", Keys.F5, true, (object sender2, ButtonClickArgs e2) => { 
                
                    DataRow _DataRow = _Grid.GetDataRow();
                    if (_DataRow != null)
                    {
                        int _Done = Convert.ToInt32(memdb.main.GetValue(_DataRow, "eve_done", 0));
                        long _AutoID = Convert.ToInt64(_DataRow["_auto_id"]);

                        if (_Done == 0)
                        {
                            if (Common.ShowMessage("是否完成事件？", Message.MessageType.Question) == DialogResult.OK)
                            {
                                Boolean _isSuccess = Common.DBController.ExecuteQuery(String.Format("update Event set eve_done=1 where _auto_id = {0}", _AutoID));
                                if (_isSuccess)
                                    _DataRow["eve_done"] = 1;
                            }
                        }
                        else if (_Done == 1)
                        {
                            if (Common.ShowMessage("是否設定為未完成事件？", Message.MessageType.Question) == DialogResult.OK)
                            {
                                Boolean _isSuccess = Common.DBController.ExecuteQuery(String.Format("update Event set eve_done=0 where _auto_id = {0}", _AutoID));
                                if (_isSuccess)
                                    _DataRow["eve_done"] = 0;
                            }
                        }
                        

                    }
                
                }, null, Common.CheckUserKey(_OwnerKey + "-event-done"));

                // The help button is added without a click handler.
                _ListForm.AddButton("說明", "help", Keys.F1, true);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (object sender2, ButtonClickArgs e2) => { _ListForm.Close(); });

                _ListForm.AddLabel(_ListForm.Text);
                _ListForm.RefreshButton();

                _ListForm.AddContent(_Grid, false);

                // Only the panel that matches pType is shown; the reload handler reads the same
                // panel.
                if (pType == rental.EventType.Flat)
                    _ListForm.AddSearch(_FlatSearch);
                else if (pType == rental.EventType.Car)
                    _ListForm.AddSearch(_FlatCarSearch);

                _ListForm.ShowDialog();

            }

        }

        /// <summary>
        /// e.ContentControl is the grid passed to AddContent. The grid reloads only when
        /// ShowEditForm reports a save.
        /// </summary>
        public static void OnEdit(object sender, ButtonClickArgs e, EventType pType)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();
                if (_DataRow != null)
                {
                    Boolean _isSuccess = ShowEditForm(_DataRow, pType);

                    if (_isSuccess)
                        _Grid.ReloadData();
                }
            }
        }

        /// <summary>
        /// A null row makes ShowEditForm open an empty editor for a new event.
        /// </summary>
        public static void OnAdd(object sender, ButtonClickArgs e, EventType pType)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                Boolean _isSuccess = ShowEditForm(null, pType);

                if (_isSuccess)
                    _Grid.ReloadData();
            }
        }

        /// <summary>
        /// After confirmation only the row with the selected _auto_id is deleted. Events generated
        /// from it keep their eve_parent_auto_id.
        /// </summary>
        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();
                if (_DataRow != null)
                {
                    if (Common.ShowMessage("是否確定刪除記錄？", Message.MessageType.Question) == DialogResult.OK)
                    {
                        long _AutoID = Convert.ToInt64(_DataRow["_auto_id"]);

                        if (Common.DBController.ExecuteQuery(String.Format("delete from [Event] where _auto_id = {0}", _AutoID)))
                        {
                            _Grid.ReloadData();
                        }

                    }
                }
            }
        }


        //
        // Show Window To Edit Data
        //
        public static bool ShowEditForm(DataRow pDataRow, EventType pType)
        {
            // Stays false unless the dialog ends with OK, which only OnSaveData sets after a
            // successful save. Closing with the close button returns false.
            bool _isSuccess = false;

            var _ItemEditControl = new EventEdit();

            // Type is set first because RefreshTypeCaption and LoadData both read it.
            _ItemEditControl.Type = pType;
            _ItemEditControl.RefreshTypeCaption();

            // A new event skips LoadData, so the constructor defaults stay and FlatAutoID is 0
            // until the user picks a record.
            if (pDataRow != null)
                _ItemEditControl.LoadData(pDataRow);

            using (var _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                if (pDataRow != null)
                    _ListForm.Text = "修改事件項目";
                else
                    _ListForm.Text = "新增事件項目";

                _ListForm.AddButton("說明", "help", Keys.F1, true);
                // OnSaveData receives this editor as e.ContentControl through the AddContent call
                // below.
                _ListForm.AddButton("儲存", "save", Keys.F4, false, OnSaveData);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, (object sender2, ButtonClickArgs e2) => { _ListForm.Close(); });
                _ListForm.RefreshButton();

                _ListForm.AddContent(_ItemEditControl, true);

                // Show Form
                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    _isSuccess = true;
                }
            }

            return _isSuccess;
        }

        /// <summary>
        /// Validates and saves the editor, then may insert repeated copies. It sets DialogResult
        /// only when SaveData succeeds, so a failed save leaves the dialog open.
        /// </summary>
        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            EventEdit _EditControl = e.ContentControl as EventEdit;

            if (_EditControl != null)
            {
                if (_EditControl.IsValid())
                {
                    long _AutoID = -1;

                    if (_EditControl.SaveData(ref _AutoID))
                    {
                        // Repeats are offered only when a repeat type other than None is selected.
                        if (_EditControl.GetGenerateType() != EventGenerateType.None)
                        {
                            if (Common.ShowMessage("是否同時生產重覆事件？", Message.MessageType.Question) == DialogResult.OK)
                            {
                                
                                // The count and first date come from the repeat panel. For Weekly
                                // with 4 and an event on day D, the panel shows D+7, so copies are
                                // made on D+7, D+14, D+21 and D+28. A count of 0 or less inserts
                                // nothing but still shows the completion message.
                                int i = _EditControl.GetGenerateCount();
                                DateTime _Date = _EditControl.GetStartDate();
                                while (i>0)
                                {
                                    // When editing, the copies point at the loaded row's _auto_id;
                                    // for a new event they point at the id just returned by
                                    // SaveData.
                                    if (_EditControl.CurrentDataRow != null)
                                        _EditControl.SaveNewData(Convert.ToInt64(_EditControl.CurrentDataRow["_auto_id"]), _Date);
                                    else
                                        _EditControl.SaveNewData(_AutoID, _Date);

                                    // Each pass steps the date by one unit of the chosen repeat
                                    // type; Monthly and Yearly use AddMonths and AddYears, which
                                    // clamp to the end of shorter months.
                                    switch (_EditControl.GetGenerateType())
                                    {
                                        case EventGenerateType.None:
                                            break;
                                        case EventGenerateType.Daily:
                                            _Date = _Date.AddDays(1);
                                            break;
                                        case EventGenerateType.Monthly:
                                            _Date = _Date.AddMonths(1);
                                            break;
                                        case EventGenerateType.Yearly:
                                            _Date = _Date.AddYears(1);
                                            break;
                                        case EventGenerateType.Weekly:
                                            _Date = _Date.AddDays(7);
                                            break;
                                    }
                                    i--;
                                }

                                Common.ShowMessage("已生產相關事件。", Message.MessageType.Information);
                            }
                        }
                        
                        // Setting the host form's DialogResult to OK is what makes ShowEditForm
                        // return true.
                        e.MainForm.DialogResult = DialogResult.OK;
                    }
                }
            }
        }


        public static Boolean ShowAddNewRecord(DataRow _NewRow, EventType pType, Boolean pShowDialog = true)
        {
            Boolean _isSuccess = false;

            // The user first picks a record from the FloorPlanContractEdit search listing for
            // pType; nothing else happens if none is picked.
            DataRow _FlatRow = FloorPlanContractEdit.OnShowSearchListing("", "", pType);
            if (_FlatRow != null)
            {
                long _FlatID = Convert.ToInt64(_FlatRow["_auto_id"]);

                if (_NewRow != null)
                {
                    // Adds an is_checked column to the row's table when it is not there yet.
                    if (!_NewRow.Table.Columns.Contains("is_checked"))
                        _NewRow.Table.Columns.Add("is_checked", typeof(bool));
                  
                    Boolean _Continue = ShowEditForm(_NewRow, pType);

                    if (_Continue)
                    {
                        // The confirmation text lists the picked record's building, number, floor
                        // and block, plus the row's exp_remark and exp_amount. {5:n0} prints the
                        // amount with group separators and no decimals, so 12345.6 becomes 12,346.
                        String _Message = String.Format(
                                                @"請確定是否新增以下資料︰
物業: {0} {1} {2} {3}
款項: {4}
金額: {5:n0}
                                                "
                        , _FlatRow["blg_name"], _FlatRow["flat_number"], _FlatRow["flat_floor"], _FlatRow["flat_block"]
                        , _NewRow["exp_remark"]
                        , _NewRow["exp_amount"]);

                        // With pShowDialog false the confirmation is skipped, because the || stops
                        // before ShowMessage.
                        if (!pShowDialog || Common.ShowMessage(_Message, Message.MessageType.Question) == DialogResult.OK)
                        {
                        }
                    }
                }
            }
            
            return _isSuccess;
        }
        #endregion 

        #region Edit Events

        /// <summary>
        /// Opens the search listing for the current Type and links the picked row, showing
        /// flat_code for a car and flat_contract otherwise, the same choice LoadData makes.
        /// </summary>
        private void aSearch_Click(object sender, EventArgs e)
        {

            DataRow _FlatRow = null;
            _FlatRow = FloorPlanContractEdit.OnShowSearchListing("", "", Type);
            
            if (_FlatRow != null)
            {
                FlatAutoID = Convert.ToInt64(_FlatRow["_auto_id"]);
                aCode.Text = _FlatRow[Type == EventType.Car ? "flat_code" : "flat_contract"].ToString();
            }
        }

        /// <summary>
        /// Keeps the repeat start date following the event date whenever the date changes.
        /// </summary>
        private void aDate_ValueChanged(object sender, EventArgs e)
        {
            RefreshGenerate();
        }

        private void aGenerateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshGenerate();
        }
        
        /// <summary>
        /// Returns the combo's selected value cast to EventGenerateType, with -1 when nothing is
        /// selected.
        /// </summary>
        public EventGenerateType GetGenerateType()
        {
            EventGenerateType _EventGenerateType = (EventGenerateType)aGenerateType.GetSelectedValue(-1);

            return _EventGenerateType;
        }

        public DateTime GetStartDate()
        {
            return aStartDate.Value;
        }

        public int GetGenerateCount()
        {
            // Math.Round with no mode rounds halves to even, so 6.5 gives 6 and 7.5 gives 8.
            return Convert.ToInt32(Math.Round( aGenerateNumber.GetValue(), 0));

        }

        /// <summary>
        /// Enables the repeat fields only for a type other than None. It then sets the start date
        /// to one step after the event date and fills in a default count for that step.
        /// </summary>
        private void RefreshGenerate()
        {
            EventGenerateType _EventGenerateType = (EventGenerateType)aGenerateType.GetSelectedValue(-1);

            if (_EventGenerateType == EventGenerateType.None)
            {
                aStartDate.Enabled = false;
                aGenerateNumber.Enabled = false;
            }
            else
            {
                aStartDate.Enabled = true;
                aGenerateNumber.Enabled = true;
            }

            // Resetting to the event date first keeps each change of type from adding onto the
            // previous start date.
            aStartDate.Value = aDate.Value;

            switch (_EventGenerateType)
            {
                case EventGenerateType.None:
                    aGenerateNumber.SetValue("0", "n0");
                    break;
                case EventGenerateType.Daily:
                    aStartDate.Value = aStartDate.Value.AddDays(1);
                    // Daily from day D starts at D+1 and defaults to 7 copies.
                    aGenerateNumber.SetValue("7", "n0");
                    break;
                case EventGenerateType.Monthly:
                    aStartDate.Value = aStartDate.Value.AddMonths(1);
                    // Monthly starts one month after the event date and defaults to 6 copies.
                    aGenerateNumber.SetValue("6", "n0");
                    break;
                case EventGenerateType.Yearly:
                    aStartDate.Value = aStartDate.Value.AddYears(1);
                    aGenerateNumber.SetValue("3", "n0");
                    break;
                case EventGenerateType.Weekly:
                    aStartDate.Value = aStartDate.Value.AddDays(7);
                    aGenerateNumber.SetValue("4", "n0");
                    break;
            }

        }  

        /// <summary>
        /// A preset sets both colors together, replacing any colors picked by hand.
        /// </summary>
        private void aPresetColorControl_ColorClicked(object sender, General.PresetColorControl.ColorClickedArgs e)
        {
            aForeColor.Color = e.ForeColor;
            aBackColor.Color = e.BackColor;
        }
        #endregion


    }
}
