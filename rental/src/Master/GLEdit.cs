/*
 * Edits one journal entry made of a header (code, date, optional flat or car, remark) and a grid
 * of lines, each pairing a chart-of-account id with a debit or a credit amount, and stores them in
 * the GLMaster and GLDetails tables. The constructor loads the flat list and the account lookup,
 * then calls ClearData to start a new entry; LoadData switches the control to an existing header
 * row, and LoadDetails binds its lines to the grid as a DataView. The static OnShowListing opens a
 * month-filtered list whose add and edit buttons go through ShowEditForm, and that dialog's save
 * button runs OnSaveData, which calls IsValid, then SaveData, which calls SaveDetails. Lines
 * removed with Ctrl+Delete are collected in _DeletedAutoID and deleted from the database only at
 * save time. _COADataView is the shared lookup for copying account fields into a line and for
 * deciding which cells may take focus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using memdb;
using memdb.controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using IxraFen.Database;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace rental.Master
{
    public partial class GLEdit : UserControl
    {
        /// <summary>
        /// The header row being edited, or null for a new entry. SaveData inserts when it is null
        /// and updates by its _auto_id otherwise, and it reads the posted and enabled values from
        /// this row.
        /// </summary>
        public System.Data.DataRow CurrentDataRow = null;

        /// <summary>
        /// Built over the same table as the lookup editors but sorted by _auto_id, so that
        /// DataView.Find can locate an account by the id stored in gd_coa_auto_id.
        /// </summary>
        System.Data.DataView _COADataView = null;
        bool _CloseCOA = false;

        /// <summary>
        /// Ids of lines that were already saved and were then removed from the grid with
        /// Ctrl+Delete. SaveDetails deletes these rows before it writes the remaining lines, and
        /// LoadData and ClearData reset the list so that removals never carry over to another
        /// entry.
        /// </summary>
        List<long> _DeletedAutoID = new List<long>();
        public GLEdit()
        {
            // The designer captions for the amount columns are replaced right after
            // InitializeComponent runs.
            InitializeComponent();

            acolDR.Caption = "借項 (DR)";
            acolCR.Caption = "貸項 (CR)";

            Common.SetApperance(aMainTab, this.Font);
            Common.SetApperance(aMainGridView, this.Font);
            Common.SetApperance(aCOAEditor.View, this.Font);


            // LoadFlat must come before ClearData, because ClearData selects the value -1, which
            // exists only in the placeholder row that LoadFlat inserts. Passing -1 loads every
            // flat without an owner filter.
            LoadFlat(-1);
            LoadCOA();
            ClearData();
        }

        public string Caption
        {
            get
            {
                return aCaption.Text;
            }
            set
            {
                aCaption.Text = value;
            }
        }

        /// <summary>
        /// Fills the flat/car combo box. An owner id above -1 limits the list to that owner's
        /// flats; -1 or lower loads all flats. Both queries sort by flat_type and then flat_code.
        /// </summary>
        public void LoadFlat(long pOwner)
        {
            DataTable _DataTable = null;

            if (pOwner > -1)
                _DataTable = Common.DBController.Fill(string.Format("select * from [Flat] where flat_own_auto_id = {0} order by flat_type, flat_code", pOwner, (int)StatusEnabled.Yes));
            else
                _DataTable = Common.DBController.Fill(string.Format("select * from [Flat] order by flat_type, flat_code"));


            // A placeholder row with _auto_id -1 at index 0 lets the combo show "no flat", and
            // both LoadData and ClearData select -1 to mean that no flat is set.
            DataRow _InsertRow = _DataTable.NewRow();
            _InsertRow["_auto_id"] = -1;
            _InsertRow["flat_code"] = "[沒有]";
            _InsertRow["flat_type"] = -1;
            _DataTable.Rows.InsertAt(_InsertRow, 0);

            _DataTable.Columns.Add("flatkind", typeof(string));
            // Computed prefix: it is empty for the placeholder (flat_type -1); otherwise it is a
            // bracketed caption that uses the flat caption when flat_type equals EventType.Flat
            // and the car caption for any other type. For example, a row of the flat type with
            // code "A1" shows "[<flat caption>] A1" in displaycode.
            _DataTable.Columns["flatkind"].Expression = string.Format("iif(flat_type=-1,'', '[' + iif(flat_type={0},'{1}','{2}') + '] ' )", (int)EventType.Flat, Common.GetEventCaption(EventType.Flat), Common.GetEventCaption(EventType.Car));

            _DataTable.Columns.Add("displaycode", typeof(string));
            _DataTable.Columns["displaycode"].Expression = "flatkind + flat_code"; 
            // ValueMember and DisplayMember are set before DataSource, so the binding picks up
            // both members at the moment the list is attached.
            aFlatList.ValueMember = "_auto_id";
            aFlatList.DisplayMember = "displaycode";

            aFlatList.DataSource = _DataTable;
        }

        /// <summary>
        /// Loads every account ordered by code, adds a text column holding the name of each
        /// ChartOfAccountKind value, and prepends a blank account. It then configures the popup
        /// columns and binds both lookup editors to one code-sorted view.
        /// </summary>
        public void LoadCOA()
        {
            DataTable _DataTable = Common.DBController.Fill(@"select * from ChartOfAccount
                                                                order by coa_code");

            _DataTable.Columns.Add("kindname", typeof(string));
            foreach (DataRow _Row in _DataTable.Rows)
            {
                var _Kind = Convert.ToInt32(_Row["coa_kind"]);
                // The numeric coa_kind is cast to the enum and its name is stored, so the popup
                // can show the kind as text.
                _Row["kindname"] = ((ChartOfAccountKind)_Kind).ToString();
            }

            // The blank account with id -1 lets a line show no account. IsValid and SaveDetails
            // treat an account id of -1 or lower as "no account" and skip such a line.
            DataRow _InsertRow = _DataTable.NewRow();
            _InsertRow["_auto_id"] = -1;
            _InsertRow["coa_code"] = "";
            _InsertRow["coa_name"] = "";
            _InsertRow["coa_othername"] = "";
            _InsertRow["coa_kind"] = 1;
            _InsertRow["kindname"] = "";
            _DataTable.Rows.InsertAt(_InsertRow, 0);

            
            Common.AddNewColumn(aCOAEditor.View, "編號", "coa_code", 100);
            Common.AddNewColumn(aCOAEditor.View, "名稱", "coa_name", 200);
            Common.AddNewColumn(aCOAEditor.View, "其他名稱", "coa_othername", 200);
            Common.AddNewColumn(aCOAEditor.View, "類別名稱", "kindname", 120);

            // The code column shows coa_code but stores the account _auto_id in gd_coa_auto_id.
            aCOAEditor.DisplayMember = "coa_code";
            aCOAEditor.ValueMember = "_auto_id";

            aCOAEditor.View.Columns["coa_code"].OptionsColumn.FixedWidth = true;
            aCOAEditor.View.Columns["coa_code"].OptionsColumn.AllowSize = false;

            aCOAEditor.View.Columns["kindname"].OptionsColumn.FixedWidth = true;
            aCOAEditor.View.Columns["kindname"].OptionsColumn.AllowSize = false;
            

            aCOAEditor.PopupFormSize = new Size(650, 350);

            // The name column is bound to the same gd_coa_auto_id field and displays
            // coa_othername, so it follows the code column without holding any separate data.
            aCOANameEditor.DisplayMember = "coa_othername";
            aCOANameEditor.ValueMember = "_auto_id";


            // This view is created after the blank row was inserted, so Find(-1) succeeds here as
            // well.
            _COADataView = new DataView(_DataTable);
            _COADataView.Sort = "_auto_id";

            // One view is shared by both editors so that their lists stay in step, and it is
            // sorted by code for the popup.
            DataView _COAView = new DataView(_DataTable);
            _COAView.Sort = "coa_code";
            aCOAEditor.DataSource = _COAView;
            aCOANameEditor.DataSource = _COAView;
        }

        /// <summary>
        /// Binds the lines of one header, ordered by gd_index, which SaveDetails renumbers on every
        /// save. The left join still returns a line whose account row is missing, with the coa
        /// fields null. ClearData passes -1, which is the id used throughout this code for an entry
        /// that has not been saved.
        /// </summary>
        public void LoadDetails(long pAutoID)
        {
            DataTable _DataTable = Common.DBController.Fill(string.Format(@"select GLDetails.*
                                                                            , ChartOfAccount.coa_code, ChartOfAccount.coa_name, ChartOfAccount.coa_othername, ChartOfAccount.coa_kind
                                                                            from GLDetails
                                                                            left join ChartOfAccount on ChartOfAccount._auto_id = GLDetails.gd_coa_auto_id
                                                                            where gd_gl_auto_id = {0}
                                                                            order by gd_index", pAutoID));
            

           
            DataView _DataView = new DataView(_DataTable);
            
            // IsValid, SaveDetails and CheckKeyPress all read aMainGrid.DataSource as a DataView,
            // so the grid must stay bound to a DataView.
            aMainGrid.DataSource = _DataView;
        }

        /// <summary>
        /// Shows an existing header, or with null falls back to ClearData. The status label is
        /// chosen in order: when gl_enabled is No it shows the disabled text; otherwise, when
        /// gl_posted is Yes it shows the posted text; otherwise it shows the normal text. The
        /// fallback given for a missing gl_posted is Yes, so such a row is shown as posted.
        /// </summary>
        public void LoadData(DataRow pDataRow)
        {
            _DeletedAutoID = new List<long>();
            CurrentDataRow = pDataRow;

            if (pDataRow != null)
            {
                aCode.Text = pDataRow["gl_code"].ToString();
                aDate.Value = Convert.ToDateTime(pDataRow["gl_date"]);
                aRemark.Text = memdb.main.GetValue(pDataRow, "gl_remark", "").ToString();

                GLKind _InvKind = (GLKind)Convert.ToInt32(memdb.main.GetValue(pDataRow, "gl_enabled", GLKind.Standard));

                // A null gl_flat_auto_id selects the -1 placeholder row.
                if (!pDataRow.IsNull("gl_flat_auto_id"))
                    aFlatList.SelectedValue = Convert.ToInt64(pDataRow["gl_flat_auto_id"]);
                else
                    aFlatList.SelectedValue = -1;

                if (Convert.ToInt32(memdb.main.GetValue(pDataRow, "gl_enabled", (int)StatusEnabled.Yes)) == (int)StatusEnabled.No)
                {
                    aStatus.Text = "已作廢";
                }
                else
                {
                    if (Convert.ToInt32(memdb.main.GetValue(pDataRow, "gl_posted", (int)StatusEnabled.Yes)) == (int)StatusEnabled.Yes)
                        aStatus.Text = "已過賬";
                    else
                        aStatus.Text = "一般";
                }
               
                // The lines are loaded last, using the header's _auto_id.
                LoadDetails(Convert.ToInt64(pDataRow["_auto_id"]));
            }
            else
            {
                ClearData();
            }
        }

        /// <summary>
        /// Resets the control to a new, unsaved entry: no current row, an empty remark, no flat,
        /// the database server's current date with the time removed, and an empty line grid.
        /// SaveData asks Common.GetGLCode again, with false, when it inserts, so the code shown
        /// here is replaced at save time.
        /// </summary>
        public void ClearData()
        {
            _DeletedAutoID = new List<long>();
            CurrentDataRow = null;
            aCode.Text = Common.GetGLCode(true);
            aRemark.Text = "";
            aFlatList.SelectedValue = -1;
            aDate.Value = Common.DBController.GetSystemDateTime().Date;
            aStatus.Text = "一般";
            LoadDetails(-1);
        }

        /// <summary>
        /// Walks every line and checks only those with an account id above -1. Each such line needs
        /// a debit of 0 or more and a credit of 0 or more, and it may not have both above 0. The
        /// two totals must then be equal: lines of DR 100 and CR 60 give 100 against 60 and fail,
        /// and an added CR 40 line makes 100 against 100 pass. A line with both amounts at 0 passes
        /// here, and SaveDetails later drops it. The first failure shows a message and returns
        /// false. When the grid is not bound to a DataView, the result is true.
        /// </summary>
        public bool IsValid()
        {
            bool _Result = true;

            DataView _DataView = aMainGrid.DataSource as DataView;
            if (_DataView != null)
            {
                decimal _DRTotal = 0;
                decimal _CRTotal = 0;

                foreach (DataRowView _RowView in _DataView)
                {
                    var _Code = "";
                    var _AutoID = Convert.ToInt64(memdb.main.GetValue(_RowView.Row, "_auto_id", -1));
                    var _COAAutoID = Convert.ToInt64(memdb.main.GetValue(_RowView.Row, "gd_coa_auto_id", -1));
                    var _DR = Convert.ToDecimal(memdb.main.GetValue(_RowView.Row, "gd_dr", 0));
                    var _CR = Convert.ToDecimal(memdb.main.GetValue(_RowView.Row, "gd_cr", 0));
                    var _Remark = memdb.main.GetValue(_RowView.Row, "gd_remark", "").ToString();

                    if (_COAAutoID > -1)
                    {
                        if (_DR < 0)
                        {
                            Common.ShowMessage("借項金額不可少於 0！", IxraFen.General.Message.MessageType.Error);
                            return false;
                        }

                        if (_CR < 0)
                        {
                            Common.ShowMessage("貸項金額不可少於 0！", IxraFen.General.Message.MessageType.Error);
                            return false;
                        }


                        if (_DR > 0 && _CR > 0)
                        {
                            Common.ShowMessage("不可同時輸入借項及貸項金額！", IxraFen.General.Message.MessageType.Error);
                            return false;
                        }

                        _DRTotal += _DR;
                        _CRTotal += _CR;
                    }
                }

                if (_DRTotal != _CRTotal)
                {
                    Common.ShowMessage("借項及貸項金額必須相同！", IxraFen.General.Message.MessageType.Error);
                    return false;
                }
            }

            return _Result;
        }

        /// <summary>
        /// Writes the header, and then its lines only when the header write succeeded. The return
        /// value reflects only the header command. pNewAutoID receives the command's ResultAutoID.
        /// </summary>
        public bool SaveData(ref long pNewAutoID)
        {
            var _AutoID = (long)-1;
            var _Result = false;


            if (CurrentDataRow != null)
                _AutoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);

            var _Cmd = "";
            // An id of -1 means there is no current row, so an INSERT is built; otherwise the
            // existing row is updated by its _auto_id.
            if (_AutoID == -1)
            {
                _Cmd = @"INSERT INTO [GLMaster]
                               ([gl_code]
                               ,[gl_date]
                               ,[gl_remark]
                               ,[gl_kind]
                               ,[gl_posted]
                               ,[gl_enabled]
                                ,[gl_flat_auto_id])
                         VALUES
                               (@1
                               ,@2
                               ,@3
                               ,@4
                               ,@5
                               ,@6
                                ,@7)";

                // The code is fetched again before @1 is bound, so the INSERT stores this code and
                // the text box shows it after the save.
                aCode.Text = Common.GetGLCode(false);
            }
            else
            {
                _Cmd = @"UPDATE [GLMaster]
                           SET [gl_code] = @1
                              ,[gl_date] = @2
                              ,[gl_remark] = @3
                              ,[gl_kind] = @4
                              ,[gl_posted] = @5
                              ,[gl_enabled] = @6
                                ,[gl_flat_auto_id] = @7
                            WHERE _auto_id = @0";
            }

            CommandInfo _Command = new CommandInfo(_Cmd
                                                   , IxraFen.Database.CommandType.StoreProcedure, _AutoID == -1);
            // @0 is bound in both cases even though only the UPDATE text refers to it.
            _Command.AddParameter("@0", DbType.Int64, _AutoID);
            _Command.AddParameter("@1", DbType.String, aCode.Text);
            _Command.AddParameter("@2", DbType.DateTime, aDate.Value);
            _Command.AddParameter("@3", DbType.String, aRemark.Text);
            // Every save writes Standard kind. An insert writes not posted and enabled, while an
            // update keeps the posted and enabled values the row held.
            _Command.AddParameter("@4", DbType.Int32, (int)GLKind.Standard);
            _Command.AddParameter("@5", DbType.Int32, CurrentDataRow != null ? Convert.ToInt32(memdb.main.GetValue(CurrentDataRow, "gl_posted", (int)StatusPosted.No)) : (int)StatusPosted.No);
            _Command.AddParameter("@6", DbType.Int32, CurrentDataRow != null ? Convert.ToInt32(memdb.main.GetValue(CurrentDataRow, "gl_enabled", (int)StatusEnabled.Yes)) : (int)StatusEnabled.Yes);
            _Command.AddParameter("@7", DbType.Int64, Common.GetComboID(aFlatList));
           
            _Result = Common.DBController.Execute(_Command);

            if (_Result)
            {
                pNewAutoID = _Command.ResultAutoID;
                // After an insert, the lines are keyed to the new header id from ResultAutoID;
                // after an update, they keep the existing _AutoID.
                if (_AutoID == -1)
                    SaveDetails(pNewAutoID);
                else
                    SaveDetails(_AutoID);
            }

            return _Result;
        }

        /// <summary>
        /// First deletes every id in _DeletedAutoID, then walks the lines in view order, updating
        /// lines that have an id and inserting those that do not. _Index starts at 1 and goes up
        /// only for lines that are written, so gd_index stays gapless. For example, for lines A
        /// (valid), B (no amount) and C (valid), A gets 1, C gets 2, and B is deleted if it had
        /// been saved before. The result is that of the last command executed, and it is false when
        /// no line is written.
        /// </summary>
        public bool SaveDetails(long pGLAutoID)
        {
            var _Result = false;

            DataView _DataView = aMainGrid.DataSource as DataView;
            if (_DataView != null)
            {
                _DeletedAutoID.ForEach(_ID =>
                {
                    Common.DBController.ExecuteQuery(string.Format("delete from GLDetails where _auto_id = {0}", _ID));
                });

                var _Index = 1;
                foreach (DataRowView _RowView in _DataView)
                {
                    var _Cmd = "";
                    var _AutoID = Convert.ToInt64(memdb.main.GetValue(_RowView.Row, "_auto_id", -1));
                    var _COAAutoID = Convert.ToInt64(memdb.main.GetValue(_RowView.Row, "gd_coa_auto_id", -1));
                    var _DR = Convert.ToDecimal(memdb.main.GetValue(_RowView.Row, "gd_dr", 0));
                    var _CR = Convert.ToDecimal(memdb.main.GetValue(_RowView.Row, "gd_cr", 0));
                    var _Remark = memdb.main.GetValue(_RowView.Row, "gd_remark", "").ToString();
                    var _Ref = "";

                    // A line with no account, or with neither amount above 0, is not kept. If it
                    // was saved before, its database row is deleted here; if it is new, it is
                    // simply skipped.
                    if (_COAAutoID <= -1 || (_DR <= 0 && _CR <= 0))
                    {
                        if (_AutoID > -1)
                        {//delete
                            Common.DBController.ExecuteQuery(string.Format("delete from GLDetails where _auto_id = {0}", _AutoID));
                        }
                        continue;
                    }

                    if (_AutoID <= -1)
                    {
                        _Cmd = @"INSERT INTO [GLDetails]
                                       ([gd_gl_auto_id]
                                       ,[gd_index]
                                       ,[gd_coa_auto_id]
                                       ,[gd_dr]
                                       ,[gd_cr]
                                       ,[gd_remark]
                                       ,[gd_ref])
                                 VALUES
                                       (@1
                                       ,@2
                                       ,@3
                                       ,@4
                                       ,@5
                                       ,@6
                                       ,@7)";
                    }
                    else
                    {
                        _Cmd = @"UPDATE [GLDetails]
                                   SET [gd_gl_auto_id] = @1
                                      ,[gd_index] = @2
                                      ,[gd_coa_auto_id] = @3
                                      ,[gd_dr] = @4
                                      ,[gd_cr] = @5
                                      ,[gd_remark] = @6
                                      ,[gd_ref] = @7
                                 WHERE _auto_id = @0";
                    }

                    CommandInfo _Command = new CommandInfo(_Cmd
                                                           , IxraFen.Database.CommandType.StoreProcedure, _AutoID == -1);
                    _Command.AddParameter("@0", DbType.Int64, _AutoID);
                    _Command.AddParameter("@1", DbType.Int64, pGLAutoID);
                    // The post-increment hands out the current index and then advances it for the
                    // next written line.
                    _Command.AddParameter("@2", DbType.Int32, _Index++);
                    _Command.AddParameter("@3", DbType.Int64, _COAAutoID);
                    _Command.AddParameter("@4", DbType.Decimal, _DR);
                    _Command.AddParameter("@5", DbType.Decimal, _CR);
                    _Command.AddParameter("@6", DbType.String, _Remark);
                    // gd_ref is always written as an empty string.
                    _Command.AddParameter("@7", DbType.String, _Ref);

                    _Result = Common.DBController.Execute(_Command);
                }
            }

            return _Result;
        }
        #region Listing Form

        /// <summary>
        /// Static button handler that opens the modal list of entries. The grid reloads whenever
        /// the search panel fires OnSearch, and each reload runs the query built in
        /// ReloadDataRequest.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {

            grid _Grid = new grid();
            GLSearch _Search = new GLSearch();
            _Search.OnSearch += (sender2, e2) =>
            {
                _Grid.ReloadData();
            };


            _Grid.ReloadDataRequest += (sender2, e2) =>
            {
                // The range runs from the first day of the chosen month to its last day. The query
                // compares with "< last day + 1", which is the first day of the next month, so
                // entries with any time on the last day are still included.
                var _Date = new DateTime(_Search.Year, _Search.Month, 1);
                var _DateTo = _Date.AddMonths(1).AddDays(-1);
               
                string _Condition = "";

                List<string> _Conditions = new List<string>();
                // The code filter is a substring LIKE, and quotes in the typed text pass through
                // Common.ReplaceSqlQuote before they are put into the SQL.
                if (!string.IsNullOrEmpty(_Search.Code))
                    _Conditions.Add(string.Format(" gl_code like '%{0}%'", Common.ReplaceSqlQuote(_Search.Code)));

                if (_Conditions.Count > 0)
                {
                    _Condition = " and " + string.Join(" and ", _Conditions.ToArray());
                }

                // total_dr sums each entry's debits, and isnull turns an entry with no lines into
                // 0.00. The Flat columns come from a left join, so entries without a flat are
                // still listed.
                var _Cmd = string.Format(@"select GLMaster.*, Flat.flat_code, Flat.flat_type
                                            , isnull((select sum(gd_dr) from GLDetails where GLMaster._auto_id = GLDetails.gd_gl_auto_id),0.00) as total_dr
                                            from [GLMaster]
                                            left join Flat on Flat._auto_id = GLMaster.gl_flat_auto_id
                                            where gl_date >= '{0}' and gl_date < '{1}'
                                            {2}
                                            order by gl_code desc", _Date.ToString("yyyy/MM/dd"), _DateTo.AddDays(1).ToString("yyyy/MM/dd"), _Condition);

                DataTable _DataTable = Common.DBController.Fill(_Cmd);
                //append flat code
                _DataTable.Columns.Add("flatkind", typeof(string));
                // Builds the same flat/car display text as LoadFlat, so the list and the editor
                // label flats the same way.
                _DataTable.Columns["flatkind"].Expression = string.Format("iif(flat_type=-1,'', '[' + iif(flat_type={0},'{1}','{2}') + '] ' )", (int)EventType.Flat, Common.GetEventCaption(EventType.Flat), Common.GetEventCaption(EventType.Car));

                _DataTable.Columns.Add("displaycode", typeof(string));
                _DataTable.Columns["displaycode"].Expression = "flatkind + flat_code";
                _Grid.SetDataTable(new DataView(_DataTable));
            };


            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("編號", "gl_code", 100, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("日期", "gl_date", 90, typeof(DateTime), DataGridViewContentAlignment.MiddleLeft, "yyyy/MM/dd");
            _Grid.AddColumn("總數", "total_dr", 120, typeof(decimal), DataGridViewContentAlignment.MiddleRight, "n2");
            _Grid.AddColumn("物業/車牌", "displaycode", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("備註", "gl_remark", 400, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.EndAddColumn();

            // A click on a row opens the editor only when the user holds the edit key, and the
            // list reloads only when the editor reports a save.
            _Grid.DataRowClicked += (sender2, e2) =>
            {
                if (!Common.CheckUserKey("acc-gl-edit")) return;

                if (_Grid.GetDataRow() != null)
                {
                    if (ShowEditForm(_Grid.GetDataRow()))
                    {
                        _Grid.ReloadData();
                    }
                }
            };


            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 960;
                _ListForm.Height = 600;
                _ListForm.Text = ((button)sender).Caption;

                // The last argument of each button comes from the user's permission key for add,
                // edit or delete. Print and help have no handler.
                _ListForm.AddButton("加入", "add", Keys.F2, true, OnAdd, null, Common.CheckUserKey("acc-gl-add"));
                _ListForm.AddButton("更改", "edit", Keys.F3, true, OnEdit, null, Common.CheckUserKey("acc-gl-edit"));
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, OnDelete, null, Common.CheckUserKey("acc-gl-delete"));
                _ListForm.AddButton("列印", "print", Keys.F11, true, null, null, true);
               
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (sender2, e2) =>
                {
                    _ListForm.Close();
                }, null, true);
                _ListForm.RefreshButton();


                _ListForm.AddContent(_Grid, false);
                _ListForm.AddSearch(_Search);


                _ListForm.ShowDialog();
            }
        }



        #endregion

        /// <summary>
        /// Edits the selected row, and does nothing when the list has no current row. The list
        /// reloads only after a successful save.
        /// </summary>
        public static void OnEdit(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                var _DataRow = _Grid.GetDataRow();
                if (_DataRow == null)
                    return;

                var _Result = ShowEditForm(_DataRow);
                if (_Result)
                    _Grid.ReloadData();
            }
        }

        /// <summary>
        /// Opens the editor with no row, so the control keeps the new-entry state set by its
        /// constructor.
        /// </summary>
        public static void OnAdd(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                var _Result = ShowEditForm(null);
                if (_Result)
                    _Grid.ReloadData();
            }
        }

        /// <summary>
        /// Common.DeleteRecord receives a count query that matches this entry only when it is
        /// posted (gl_posted &gt; 0) or disabled (gl_enabled = 0). The entry's lines are deleted,
        /// and the list reloaded, only when DeleteRecord returns true.
        /// </summary>
        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                var _DataRow = _Grid.GetDataRow();
                if (_DataRow == null)
                    return;


                var _AutoID = Convert.ToInt64(_DataRow["_auto_id"]);

                var _CanDelete = Common.DeleteRecord("GLMaster", _AutoID, string.Format("select count(*) from GLMaster where _auto_id = {0} and (gl_posted > 0 or gl_enabled = 0)", _AutoID));
                if (_CanDelete)
                {
                    Common.DBController.ExecuteQuery(string.Format("delete from [GLDetails] where gd_gl_auto_id = {0}", _AutoID));
                    _Grid.ReloadData();
                }
            }
        }


        /// <summary>
        /// Creates a fresh editor, which the constructor has already cleared, and loads a row only
        /// when one is given. The editor is shown in a modal dialog with save and close buttons.
        /// The result is true only when the dialog ends with DialogResult.OK, which OnSaveData sets
        /// after a save; closing in any other way returns false.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow)
        {
            var _Result = false;

            GLEdit _Edit = new GLEdit();
            _Edit.Caption = "總賬日記賬";

            if (pDataRow != null)
                _Edit.LoadData(pDataRow);

            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                _ListForm.Text = "總賬日記賬";

                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true);
                _ListForm.AddButton("儲存", "save", Keys.F4, false, OnSaveData, null, true);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, (sender2, e2) =>
                {
                    _ListForm.Close();
                }, null, true);
                _ListForm.RefreshButton();


                _ListForm.AddContent(_Edit, true);

                // The dialog is maximized and the grid focused on Shown, after the form exists on
                // screen, so that the focus lands inside the visible dialog.
                _ListForm.Shown += (sender2, e2) =>
                {
                    _ListForm.WindowState = FormWindowState.Maximized;
                    _Edit.FocusGrid();
                };

                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    _Result = true;
                }
            }
            return _Result;
        }

        /// <summary>
        /// Save button handler: it validates first and never writes invalid data. Setting
        /// DialogResult to OK after a successful SaveData is the signal that ShowEditForm checks.
        /// </summary>
        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            GLEdit _Edit = e.ContentControl as GLEdit;


            if (_Edit != null)
            {
                if (_Edit.IsValid())
                {
                    var _AutoID = (long)-1;
                    if (_Edit.SaveData(ref _AutoID))
                    {
                        e.MainForm.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// Moves focus into the newly selected page, which is the grid on the lines page and the
        /// remark box on the remark page.
        /// </summary>
        private void aMainTab_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page.Controls.Count > 0)
                e.Page.Controls[0].Focus();
        }

        private void aMainGridView_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// Commits the edited row first, so that RowUpdated copies the account fields. When the
        /// account changes, both amounts are reset to 0 so that an amount entered for the previous
        /// account is not kept, and then the focusable columns are recomputed for the new account.
        /// </summary>
        private void aMainGridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            aMainGridView.UpdateCurrentRow();
            if (string.Compare(e.Column.FieldName, "gd_coa_auto_id", true) == 0)
            {
                var _RowView = aMainGridView.GetRow(aMainGridView.FocusedRowHandle) as DataRowView;
                if (_RowView != null)
                {
                    aMainGridView.BeginDataUpdate();
                    _RowView["gd_dr"] = 0;
                    _RowView["gd_cr"] = 0;
                    aMainGridView.EndDataUpdate();
                }

                RefreshCurrentRowColumn();
            }
        }

        private void aCOAEditor_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After a row is committed, copies code, name, other name and kind from the chosen account
        /// into the line's joined columns. When Find returns -1, nothing is copied.
        /// </summary>
        private void aMainGridView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            var _DataRow = aMainGridView.GetDataRow(e.RowHandle);
            if (_DataRow != null)
            {
                var _Index = _COADataView.Find(_DataRow["gd_coa_auto_id"]);
                if (_Index >= 0)
                {
                    aMainGridView.BeginDataUpdate();
                    _DataRow["coa_code"] = _COADataView[_Index]["coa_code"];
                    _DataRow["coa_name"] = _COADataView[_Index]["coa_name"];
                    _DataRow["coa_othername"] = _COADataView[_Index]["coa_othername"];
                    _DataRow["coa_kind"] = _COADataView[_Index]["coa_kind"];
                    aMainGridView.EndDataUpdate();
                }
            }
        }

        private void aCOAEditor_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {

        }

        /// <summary>
        /// A Normal close means a value was picked from the popup. MoveNextColumn then sends Enter,
        /// and because the view has EnterMoveNextColumn turned on, focus moves on to the next
        /// column.
        /// </summary>
        private void aCOAEditor_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {

            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Normal)
            {
                MoveNextColumn();
            }
        }

        public void MoveNextColumn()
        {
            // SendWait sends Enter to the control that has focus and waits until the key is
            // processed.
            SendKeys.SendWait("{ENTER}");
        }

        public void FocusGrid()
        {
            aMainGrid.Focus();
        }
        
        private void aMainGridView_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
        }

        private void aMainGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            RefreshCurrentRowColumn();
        }

        /// <summary>
        /// Controls which cells can take focus. On the new-item row, the amounts and the remark are
        /// locked, so an account has to be picked first. On an existing row, the amounts are open,
        /// and the remark opens only when the row's account id is found in _COADataView; otherwise
        /// all three are locked. The blank account -1 is in that view, so a row with id -1 also has
        /// the remark open.
        /// </summary>
        public void RefreshCurrentRowColumn()
        {
            if (aMainGridView.IsNewItemRow(aMainGridView.FocusedRowHandle))
            {
                aMainGridView.Columns["gd_dr"].OptionsColumn.AllowFocus = false;
                aMainGridView.Columns["gd_cr"].OptionsColumn.AllowFocus = false;
                aMainGridView.Columns["gd_remark"].OptionsColumn.AllowFocus = false;
            }
            else
            {
                aMainGridView.Columns["gd_dr"].OptionsColumn.AllowFocus = true;
                aMainGridView.Columns["gd_cr"].OptionsColumn.AllowFocus = true;
                aMainGridView.Columns["gd_remark"].OptionsColumn.AllowFocus = false;

                var _DataRow = aMainGridView.GetDataRow(aMainGridView.FocusedRowHandle);
                if (_DataRow != null)
                {
                    var _Index = _COADataView.Find(_DataRow["gd_coa_auto_id"]);
                    if (_Index >= 0)
                    {
                        ChartOfAccountKind _Kind = (ChartOfAccountKind)_COADataView[_Index]["coa_kind"];
                        aMainGridView.Columns["gd_remark"].OptionsColumn.AllowFocus = true;
                    }
                    else
                    {
                        aMainGridView.Columns["gd_dr"].OptionsColumn.AllowFocus = false;
                        aMainGridView.Columns["gd_cr"].OptionsColumn.AllowFocus = false;
                        aMainGridView.Columns["gd_remark"].OptionsColumn.AllowFocus = false;
                    }
                }
                else
                {
                    aMainGridView.Columns["gd_dr"].OptionsColumn.AllowFocus = false;
                    aMainGridView.Columns["gd_cr"].OptionsColumn.AllowFocus = false;
                    aMainGridView.Columns["gd_remark"].OptionsColumn.AllowFocus = false;
                }
            }
            
        }

        /// <summary>
        /// Both the view and the cell editor route keys here, so Ctrl+Delete works whether or not a
        /// cell is being edited.
        /// </summary>
        private void aMainGridView_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyPress(e);
        }

        private void aMainGrid_EditorKeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyPress(e);
        }

        /// <summary>
        /// Ctrl+Delete removes the focused line. Rows.Remove takes the row out of the table, so
        /// SaveDetails no longer sees it; a line that was already saved has its id recorded once in
        /// _DeletedAutoID so that the next save deletes it from the database. The designer turns
        /// off the view's own row deletion, which leaves this key as the way to remove a line.
        /// </summary>
        public void CheckKeyPress(KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    var _DataRow = aMainGridView.GetDataRow(aMainGridView.FocusedRowHandle);
                    if (_DataRow != null)
                    {
                        var _DataView = aMainGrid.DataSource as DataView;
                        if (_DataView != null)
                        {
                            var _AutoID = Convert.ToInt64(memdb.main.GetValue(_DataRow, "_auto_id", -1));
                            if (_AutoID > -1)
                            {
                                if (!_DeletedAutoID.Contains(_AutoID))
                                    _DeletedAutoID.Add(_AutoID);
                            }

                            _DataView.Table.Rows.Remove(_DataRow);
                        }
                    }
                }
            }
        }


    }
}
