using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using rental.General;
using memdb.controls;

namespace rental.Master
{
    /// <summary>
    /// Customer listing, editor window, picker, and the members the contract editor uses. The
    /// editor's fields and SaveData are in CustomerSimpeEdit.cs.
    /// </summary>
    public partial class CustomerEdit
    {
        #region Private attributes
        private bool _CheckDuplicate = false;
        /// <summary>
        /// This stays -1 until a save succeeds; ShowEditForm copies it out only on OK.
        /// </summary>
        private long _SavedAutoID = -1;
        #endregion

        #region Public attributes
        /// <summary>
        /// Id of the web registration loaded by GetWebCustomer; -1 when none.
        /// </summary>
        public long WebCustomerAutoID { get; set; } = -1;
        #endregion

        #region Public methods
        /// <summary>
        /// Text boxes only turn read-only, so their text can still be selected. The other inputs
        /// are disabled.
        /// </summary>
        public void SetReadOnly(bool pReadOnly)
        {
            aCustomerName.ReadOnly = pReadOnly;
            aCode.ReadOnly = pReadOnly;
            aRemark.ReadOnly = pReadOnly;
            aGenderMale.Enabled = !pReadOnly;
            aGenderFemale.Enabled = !pReadOnly;
            aMarketing.Enabled = !pReadOnly;
            aCustomerType.Enabled = !pReadOnly;
            aClearCode.Enabled = !pReadOnly;
            aNamePanel.Enabled = !pReadOnly;
            aChineseIndexPanel.Enabled = !pReadOnly;
            aNameFilter.Enabled = !pReadOnly;
            aClearFilter.Enabled = !pReadOnly;
            aKeypad.Enabled = !pReadOnly;
            aFeatureGroupSelection.Enabled = !pReadOnly;
            aFeatureSelection.Enabled = !pReadOnly;
        }

        /// <summary>
        /// Fills the form with the newest web registration (WebCustomer.GetData) as a new
        /// customer. The registration's fields carry the Customer column names (cus_name, cus_code,
        /// cus_gender "0" male / "1" female, cus_remark) and its "id"; false when there is none.
        /// </summary>
        public bool GetWebCustomer()
        {
            Dictionary<string, string> _Data = WebCustomer.GetData();
            // An empty result leaves the form as it was.
            if (_Data.Count == 0) return false;

            string _Value;
            long _ID;
            // Set first, so the gender change in ClearData doesn't rewrite the name.
            _Loading = true;
            ClearData();
            // A missing or non-numeric id leaves -1.
            WebCustomerAutoID = (_Data.TryGetValue("id", out _Value) && long.TryParse(_Value, out _ID)) ? _ID : -1;
            if (_Data.TryGetValue("cus_name", out _Value)) aCustomerName.Text = _Value;
            if (_Data.TryGetValue("cus_code", out _Value)) aCode.Text = _Value;
            if (_Data.TryGetValue("cus_remark", out _Value)) aRemark.Text = _Value;
            // Only "1" picks female; any other value keeps the gender that ClearData set.
            if (_Data.TryGetValue("cus_gender", out _Value) && _Value == "1") aGenderFemale.Checked = true;
            _Loading = false;
            return true;
        }

        /// <summary>
        /// Shows or hides the Chinese surname picker and its keypad. Shown, it is filled from the
        /// ChineseChar table and the name_* settings.
        /// </summary>
        private void ShowNameSelection(bool pVisible)
        {
            aNamePanel.Visible = pVisible;
            aChineseIndexPanel.Visible = pVisible;
            aPageInfo.Visible = pVisible;
            aNameFilter.Visible = pVisible;
            aClearFilter.Visible = pVisible;
            aKeypad.Visible = pVisible;
            // The picker is filled only when shown, so a hidden one loads nothing.
            if (pVisible) LoadNameSelection();
        }
        #endregion

        #region Editor window
        /// <summary>
        /// Adds (pDataRow null) or edits a customer; pNewAutoID receives the saved customer's id.
        /// pShowNameSelection shows the surname picker; pCheckDuplicate refuses an alias (cus_code)
        /// that another customer has.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow, ref long pNewAutoID, bool pShowNameSelection, bool pCheckDuplicate = false)
        {
            bool _Result = false;
            CustomerEdit _Page = new CustomerEdit();
            // This must be set before the dialog opens, because OnSaveData reads it off the page.
            _Page._CheckDuplicate = pCheckDuplicate;
            _Page.ShowNameSelection(pShowNameSelection);
            _Page.LoadData(pDataRow);

            using (editform _Form = new editform())
            {
                _Form.ButtonPanelDockStyle = DockStyle.Bottom;
                _Form.Text = "客戶資料";
                _Form.AddButton("說明", "help", Keys.F1, true, null, null, true, "");
                _Form.AddButton("儲存", "save", Keys.F4, false, new EventHandler<ButtonClickArgs>(CustomerEdit.OnSaveData), null, true, "");
                _Form.AddButton("關閉", "cancel", Keys.F12, false, delegate (object sender2, ButtonClickArgs e2) {
                    _Form.Close();
                }, null, true, "");
                _Form.RefreshButton();
                _Form.AddContent(_Page, true);
                // Only a successful save sets OK. Closing the window leaves pNewAutoID as it was
                // passed in.
                if (_Form.ShowDialog() == DialogResult.OK)
                {
                    pNewAutoID = _Page._SavedAutoID;
                    _Result = true;
                }
            }
            return _Result;
        }

        /// <summary>
        /// This opens the same editor and discards the saved id.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow, bool pShowNameSelection = false, bool pCheckDuplicate = false)
        {
            long _AutoID = -1;
            return ShowEditForm(pDataRow, ref _AutoID, pShowNameSelection, pCheckDuplicate);
        }

        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            CustomerEdit _Page = e.ContentControl as CustomerEdit;
            if (_Page != null && _Page.IsValid())
            {
                // A new customer passes -1 here; an existing one passes its own id to the
                // duplicate check.
                long _AutoID = (_Page.CurrentDataRow == null) ? -1 : Convert.ToInt64(_Page.CurrentDataRow["_auto_id"]);
                // An empty alias skips the check, so any number of customers may have none. A
                // duplicate returns here and keeps the dialog open.
                if (_Page._CheckDuplicate && !string.IsNullOrEmpty(_Page.aCode.Text)
                    && Common.CheckCustomerCodeDuplicate(_Page.aCode.Text, _AutoID, true)) return;

                long _NewAutoID = -1;
                // On a failed save the dialog stays open and _SavedAutoID is left unchanged.
                if (_Page.SaveData(ref _NewAutoID))
                {
                    _Page._SavedAutoID = _NewAutoID;
                    e.MainForm.DialogResult = DialogResult.OK;
                }
            }
        }
        #endregion

        #region Listing
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            // The sender must be a button, because its caption becomes the window title.
            ShowListing(((button)sender).Caption, false);
        }

        /// <summary>
        /// The customer listing as a picker: the focused row when 選擇 is pressed, otherwise null.
        /// </summary>
        public static DataRow OnShowSelectionListing(string pCaption)
        {
            return ShowListing(pCaption, true);
        }

        /// <summary>
        /// Every customer, narrowed by the stroke count of the name's first character (radio
        /// buttons) and by that character (a cell of the selection above the grid).
        /// </summary>
        private static DataRow ShowListing(string pCaption, bool pSelection)
        {
            DataRow _Result = null;
            int _MinStroke = -1, _MaxStroke = -1;
            string _FirstChar = "";

            grid _Grid = new grid();
            _Grid.Name = "aGrid";
            Panel _FilterPanel = new Panel();
            _FilterPanel.Name = "aFilterPanel";
            _FilterPanel.Font = new Font("Microsoft JhengHei UI", 12F);
            _FilterPanel.Height = 130;
            ChineseCharSelection _CharSelection = new ChineseCharSelection();
            _CharSelection.Name = "aCharSelection";
            _CharSelection.Dock = DockStyle.Fill;
            _CharSelection.Font = _FilterPanel.Font;
            _CharSelection.ColumnCount = 15;
            _CharSelection.PageItemCount = 29;
            _CharSelection.HighLightSelectedItem = true;
            FlowLayoutPanel _StrokePanel = new FlowLayoutPanel();
            _StrokePanel.Name = "aStrokePanel";
            _StrokePanel.Dock = DockStyle.Top;
            _StrokePanel.Height = 36;
            _FilterPanel.Controls.Add(_CharSelection);
            _FilterPanel.Controls.Add(_StrokePanel);

            DataTable _Table = null;
            // The filter is rebuilt from scratch on every change. An empty list gives an empty
            // RowFilter, which shows every row.
            Action _ApplyFilter = () => {
                List<string> _Filter = new List<string>();
                if (_MinStroke > -1) _Filter.Add(string.Format("cus_name_stroke >= {0}", _MinStroke));
                if (_MaxStroke > -1) _Filter.Add(string.Format("cus_name_stroke <= {0}", _MaxStroke));
                // Quotes are doubled to escape them in the DataView expression. In that expression
                // substring counts from 1, and isnull turns a null name into an empty string,
                // which never equals a chosen character.
                if (!string.IsNullOrEmpty(_FirstChar)) _Filter.Add(string.Format("substring(isnull(cus_name, ''), 1, 1) = '{0}'", _FirstChar.Replace("'", "''")));
                // Each call makes a fresh view over the current _Table, which a reload replaces.
                DataView _View = new DataView(_Table);
                _View.RowFilter = string.Join(" and ", _Filter);
                _Grid.SetDataTable(_View);
            };

            _Grid.ReloadDataRequest += delegate (object sender2, EventArgs e2) {
                _Table = FloorPlan.FlatCanvas.GetCustomerAllData();

                // The cells are the first characters of the names on file. New cells drop the
                // chosen character; the stroke range stays.
                _FirstChar = "";
                _CharSelection.ClearCellList();
                // DBNull names turn into "" and are skipped along with empty ones. Distinct leaves
                // one cell per character.
                foreach (string _Char in _Table.Rows.Cast<DataRow>().Select(_Row => _Row["cus_name"].ToString()).Where(_Name => _Name.Length > 0).Select(_Name => _Name.Substring(0, 1)).Distinct())
                {
                    _CharSelection.AddCellItem(-1, _Char, _Char[0].TraditionalChineseStroke(), 0, "");
                }
                _CharSelection.Invalidate();
                _ApplyFilter();
            };

            string[] _StrokeCaptions = { "所有", "1-5 劃", "6-7 劃", "8-9 劃", "10-12 劃", "13-15 劃", "16 劃以上" };
            // Each pair lines up with the caption at the same index, and -1 means no bound.
            // Example: 8-9 劃 gives the filter "cus_name_stroke >= 8 and cus_name_stroke <= 9".
            int[,] _StrokeRanges = { { -1, -1 }, { 1, 5 }, { 6, 7 }, { 8, 9 }, { 10, 12 }, { 13, 15 }, { 16, 99 } };
            for (int i = 0; i < _StrokeCaptions.Length; i++)
            {
                // These are copied into per-iteration locals, because a closure over i would see
                // only its final value.
                int _Min = _StrokeRanges[i, 0], _Max = _StrokeRanges[i, 1];
                RadioButton _Radio = new RadioButton();
                _Radio.Name = "aStroke" + i;
                _Radio.AutoSize = true;
                _Radio.Text = _StrokeCaptions[i];
                // Checked is set before the handler is attached, so the default 所有 radio runs no
                // filter while _Table is still null. The first filter comes from the ReloadData
                // call below.
                _Radio.Checked = (i == 0);
                _Radio.CheckedChanged += delegate (object sender2, EventArgs e2) {
                    // CheckedChanged also fires on the radio that loses the check, so only the
                    // newly checked one applies its range.
                    if (!_Radio.Checked) return;
                    // A new range drops the chosen character.
                    _MinStroke = _Min;
                    _MaxStroke = _Max;
                    _FirstChar = "";
                    _CharSelection.MinStroke = _Min;
                    _CharSelection.MaxStroke = _Max;
                    _CharSelection.CurrentPageIndex = 0;
                    _CharSelection.Invalidate();
                    _ApplyFilter();
                };
                _StrokePanel.Controls.Add(_Radio);
            }
            // A chosen character keeps the stroke range and narrows the list within it.
            _CharSelection.ItemClicked += delegate (object sender2, ChineseCharSelection.ItemClickedArgs e2) {
                _FirstChar = e2.Item.Caption;
                _ApplyFilter();
            };

            // This loads the table through ReloadDataRequest before the columns are added and
            // before the form shows.
            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("名稱", "cus_name", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("別名", "cus_code", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("性別", "gender", 60, null, DataGridViewContentAlignment.MiddleCenter, "");
            _Grid.AddColumn("類別", "lst_name", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("特徵", "cus_othername", 200, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("備註", "cus_remark", 200, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.EndAddColumn();

            using (editform _ListForm = new editform())
            {
                // In picker mode a click picks the row. Otherwise it opens the editor, and the
                // grid reloads only after a save.
                _Grid.DataRowClicked += delegate (object sender2, EventArgs e2) {
                    if (_Grid.GetDataRow() == null) return;
                    if (pSelection)
                    {
                        _Result = _Grid.GetDataRow();
                        _ListForm.DialogResult = DialogResult.OK;
                    }
                    else if (ShowEditForm(_Grid.GetDataRow(), true, true))
                    {
                        _Grid.ReloadData();
                    }
                };

                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 1024;
                _ListForm.Height = 700;
                _ListForm.Text = pCaption;
                if (pSelection)
                {
                    // Nothing happens while no row is focused.
                    _ListForm.AddButton("選擇", "ok", Keys.F5, true, delegate (object sender2, ButtonClickArgs e2) {
                        if (_Grid.GetDataRow() == null) return;
                        _Result = _Grid.GetDataRow();
                        _ListForm.DialogResult = DialogResult.OK;
                    }, null, true, "");
                }
                _ListForm.AddButton("加入", "add", Keys.F2, true, new EventHandler<ButtonClickArgs>(CustomerEdit.OnAdd), null, true, "");
                _ListForm.AddButton("更改", "edit", Keys.F3, true, new EventHandler<ButtonClickArgs>(CustomerEdit.OnEdit), null, true, "");
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, new EventHandler<ButtonClickArgs>(CustomerEdit.OnDelete), null, true, "");
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true, "");
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, delegate (object sender2, ButtonClickArgs e2) {
                    _ListForm.Close();
                }, null, true, "");
                _ListForm.RefreshButton();
                _ListForm.AddSearch(_FilterPanel);
                _ListForm.AddContent(_Grid, false);
                _ListForm.ShowDialog();
            }
            // This is null when the window closes without a pick.
            return _Result;
        }

        public static void OnAdd(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                // This adds a new customer with the surname picker and the alias check.
                if (ShowEditForm(null, true, true)) _Grid.ReloadData();
            }
        }

        public static void OnEdit(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null && _Grid.GetDataRow() != null)
            {
                if (ShowEditForm(_Grid.GetDataRow(), true, true)) _Grid.ReloadData();
            }
        }

        /// <summary>
        /// Refused while the customer has play logs or a contract (Flat.flat_cus_auto_id).
        /// </summary>
        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null && _Grid.GetDataRow() != null)
            {
                long _AutoID = Convert.ToInt64(_Grid.GetDataRow()["_auto_id"]);
                if (Common.DeleteRecord("Customer", _AutoID,
                    "select count(*) from PlayLog where plog_cus_auto_id = {0}",
                    "select count(*) from Flat where flat_cus_auto_id = {0}"))
                {
                    _Grid.ReloadData();
                }
            }
        }
        #endregion
    }
}
