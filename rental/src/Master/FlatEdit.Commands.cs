/*
 * Handles editing of property records and parking-space records. Static grid-button handlers take
 * the selected DataRow from the grid passed in ButtonClickArgs.ContentControl, confirm with the
 * user, run SQL through Common.DBController and reload the grid when the work succeeds. Adding and
 * editing both go through ShowEditForm, which hosts a new FlatEdit in an editform; its save button
 * calls OnSaveData, and the dialog reports a save only when that marks the host form OK. Stopping
 * rent either disables the record in place or, through CopyFlat with GetLastCode, CopyMortgage and
 * CopyRef, creates a new record under the original code while the old row is renamed with a
 * numbered suffix and disabled. Instance handlers keep the contact list, contract grid, mortgage
 * summary and computed totals in step with the controls.
 */
using memdb;
using memdb.controls;
using IxraFen.Database;
using System;
using System.Data;
using System.Windows.Forms;
using MessageType = IxraFen.General.Message.MessageType;

namespace rental.Master
{
    /// <summary>
    /// 物業 / 車位資料編輯組件。
    /// </summary>
    public partial class FlatEdit : UserControl
    {
        /// <summary>
        /// 停租或取消停租所選的記錄。
        /// </summary>
        public static void OnStopRent(object sender, ButtonClickArgs e)
        {
            // Defaults are the property wording; a car record (flat_type 2) swaps in its own
            // caption and copy note so every message below fits the record kind.
            string _Caption = "物業";
            string _CopyNote = "按揭資料將轉移至新的記錄。";
            grid _Grid = e.ContentControl as grid;
            if (_Grid == null)
            {
                return;
            }
            DataRow _Row = _Grid.GetDataRow();
            if (_Row == null)
            {
                return;
            }
            // Convert.ToInt32 throws if flat_type is DBNull, so every row reaching this handler
            // must carry a type.
            if (Convert.ToInt32(_Row["flat_type"]) == 2)
            {
                _Caption = "車牌";
                _CopyNote = "事件資料將複製至新的記錄。";
            }

            // The status text picks one of four paths. A stopped row ("停租") is offered
            // re-enabling. Any status other than rented ("已租") is refused. A rented row that
            // already has copies based on it is only disabled. Any other rented row is copied.
            if (_Row["status"].ToString() == "停租")
            {
                if (Common.ShowMessage(string.Format("此" + _Caption + "已停租，是否確定取消停租？", _Row["flat_code"]), MessageType.Question) == DialogResult.OK)
                {
                    // Re-enabling only sets flat_enabled to 1, in the database and then in the
                    // in-memory row. The grid is not reloaded on this path.
                    if (Common.DBController.ExecuteQuery(string.Format("update [Flat] set flat_enabled=1 where _auto_id = {0}", Convert.ToInt64(_Row["_auto_id"]))))
                    {
                        _Row["flat_enabled"] = 1;
                    }
                }
            }
            else if (_Row["status"].ToString() != "已租")
            {
                Common.ShowMessage("只有" + _Caption + "狀態是「已租」才可停租！", MessageType.Warning);
            }
            else if (HasBaseAutoID(Convert.ToInt64(main.GetValue(_Row, "_auto_id", -1))))
            {
                if (Common.ShowMessage(string.Format("是否確定停租？\r\n此" + _Caption + " {0} 將會停租。", _Row["flat_code"]), MessageType.Question) == DialogResult.OK)
                {
                    if (Common.DBController.ExecuteQuery(string.Format("update Flat set flat_enabled=0 where _auto_id = {0}", Convert.ToInt64(_Row["_auto_id"]))))
                    {
                        Common.ShowMessage(string.Format(_Caption + "已停租 {0}。", _Row["flat_code"]), MessageType.Information);
                        _Grid.ReloadData();
                    }
                }
            }
            else
            {
                // {0} appears twice, so the message shows the current code and the renamed form
                // the old record will take, e.g. A12 becomes A12-xxx.
                string _Message = string.Format("是否確定停租？\r\n此" + _Caption + " {0} 將會停租，並複製至新的" + _Caption + "，" + _CopyNote + "\r\n此" + _Caption + "編號將會改為: {0}-xxx 。", _Row["flat_code"]);
                if (Common.ShowMessage(_Message, MessageType.Question) == DialogResult.OK)
                {
                    // CopyFlat fills _NewCode through ref with the suffixed code given to the old
                    // record, and the message below reports it as the old code.
                    string _NewCode = "";
                    if (CopyFlat(_Row, ref _NewCode))
                    {
                        Common.ShowMessage(string.Format("新" + _Caption + "已複製，舊" + _Caption + "編號是 {0}。", _NewCode), MessageType.Information);
                        _Grid.ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// 檢查是否有記錄以此記錄為基礎。
        /// </summary>
        private static bool HasBaseAutoID(long pAutoID)
        {
            // Counts every Flat row whose flat_base_auto_id equals pAutoID. Any match at all makes
            // the result true.
            DataTable _Table = Common.DBController.Fill(string.Format("select _auto_id from [Flat] where flat_base_auto_id = {0}", pAutoID));
            return _Table.Rows.Count > 0;
        }

        /// <summary>
        /// 修改所選的記錄。
        /// </summary>
        public static void OnEdit(object sender, ButtonClickArgs e, EventType pType)
        {
            // Does nothing when the content is not a grid or no row is selected. The grid reloads
            // only when ShowEditForm reports a save.
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                DataRow _Row = _Grid.GetDataRow();
                if (_Row != null && ShowEditForm(_Row, pType))
                {
                    _Grid.ReloadData();
                }
            }
        }

        /// <summary>
        /// 新增記錄。
        /// </summary>
        public static void OnAdd(object sender, ButtonClickArgs e, EventType pType)
        {
            grid _Grid = e.ContentControl as grid;
            // Passing null tells ShowEditForm to clear the editor for a new record instead of
            // loading one.
            if (_Grid != null && ShowEditForm(null, pType))
            {
                _Grid.ReloadData();
            }
        }

        /// <summary>
        /// 刪除所選的記錄及其相關資料。
        /// </summary>
        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid == null)
            {
                return;
            }
            DataRow _Row = _Grid.GetDataRow();
            if (_Row == null)
            {
                return;
            }
            // The three count queries cover invoices for this record, Flat rows using it as their
            // base, and its payments. They are handed to Common.DeleteRecord with the table and
            // id, and the cleanup below runs only when that call returns true.
            long _AutoID = Convert.ToInt64(_Row["_auto_id"]);
            string[] _Checks = new string[]
            {
                string.Format("select count(*) from Invoice where inv_flat_auto_id = {0}", _AutoID),
                string.Format("select count(*) from Flat where flat_base_auto_id = {0}", _AutoID),
                string.Format("select count(*) from FlatPayment where flp_flat_auto_id = {0}", _AutoID)
            };
            if (Common.DeleteRecord("Flat", _AutoID, _Checks))
            {
                // Child rows keyed by this record's id are removed table by table. Each
                // ExecuteQuery result is ignored, and the grid reloads afterwards either way.
                Common.DBController.ExecuteQuery(string.Format("delete from FlatRules where flr_flat_auto_id = {0}", _AutoID));
                Common.DBController.ExecuteQuery(string.Format("delete from FlatRef where ref_flat_auto_id = {0}", _AutoID));
                Common.DBController.ExecuteQuery(string.Format("delete from FlatPayment where flp_flat_auto_id = {0}", _AutoID));
                Common.DBController.ExecuteQuery(string.Format("delete from FlatMortgage where mor_flat_auto_id = {0}", _AutoID));
                Common.DBController.ExecuteQuery(string.Format("delete from FlatExpense where exp_flat_auto_id = {0}", _AutoID));
                _Grid.ReloadData();
            }
        }

        /// <summary>
        /// 顯示編輯視窗，儲存後傳回 true。
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow, EventType pType)
        {
            // _FlatAutoID stays -1 for a new record. The money-button handlers capture this value,
            // so it must be set before they are created.
            bool _Saved = false;
            long _FlatAutoID = -1L;
            // Type is assigned before ShowEventType, which reads Type to decide which tab pages to
            // remove. Data is loaded or cleared only after the tabs are settled.
            FlatEdit _Edit = new FlatEdit();
            _Edit.Type = pType;
            _Edit.LoadOwner(pType);
            _Edit.ShowEventType();
            if (pDataRow != null)
            {
                _Edit.LoadData(pDataRow);
                _FlatAutoID = Convert.ToInt64(pDataRow["_auto_id"]);
            }
            else
            {
                _Edit.ClearData();
            }

            // The using block disposes the dialog once ShowDialog returns. The FlatEdit added as
            // its content goes with it.
            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                _ListForm.Text = Common.GetEventCaption(pType) + "資料";
                // The help button is added with no click handler.
                _ListForm.AddButton("說明", "help", Keys.F1, true, (EventHandler<ButtonClickArgs>)null, (EventArgs)null, true, "");

                // One listing button is added per AccountGroup row, in _auto_id order. Text like
                // "X項目" becomes "X記錄".
                DataTable _Groups = Common.DBController.Fill("select * from [AccountGroup] order by _auto_id");
                foreach (DataRow _GroupRow in _Groups.Rows)
                {
                    // _AutoID is declared inside the loop body, so each button's lambda captures
                    // its own group id rather than the last one.
                    long _AutoID = Convert.ToInt64(_GroupRow["_auto_id"]);
                    string _ButtonText = string.Format("{0}記錄", _GroupRow["grp_name"].ToString().Replace("項目", ""));
                    // For car records only account group 2 gets a button. Every group gets one for
                    // properties.
                    if (pType == EventType.Car && _AutoID != 2L)
                    {
                        continue;
                    }
                    // The permission key is built from the group id, e.g. group 2 gives
                    // "group-2-pay".
                    string _UserKey = "group-" + _AutoID.ToString() + "-pay";
                    _ListForm.AddButton(_ButtonText, "money", Keys.None, true, new EventHandler<ButtonClickArgs>((object sender, ButtonClickArgs e) =>
                    {
                        // The handler passes the group id and the captured record id in
                        // InvoiceArgs before opening the invoice listing for this record type.
                        e.Args = new InvoiceEdit.InvoiceArgs("", _AutoID, _FlatAutoID, false, ExpenseType.Normal);
                        InvoiceEdit.OnShowListing(sender, e, pType);
                    }), (EventArgs)null, pDataRow != null && Common.CheckUserKey(_UserKey), "");
                }

                // Save runs OnSaveData, which marks the dialog OK only after a successful save.
                // Close just closes the form, so ShowDialog then returns something other than OK
                // and nothing counts as saved.
                _ListForm.AddButton("儲存", "save", Keys.F4, false, new EventHandler<ButtonClickArgs>(OnSaveData), (EventArgs)null, true, "");
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, new EventHandler<ButtonClickArgs>((object sender2, ButtonClickArgs e2) =>
                {
                    _ListForm.Close();
                }), (EventArgs)null, true, "");
                // RefreshButton runs after every AddButton call and before the editor is added as
                // content.
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Edit, true);
                // Only DialogResult.OK counts as a save. Closing by any other means returns false.
                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    _Saved = true;
                }
            }
            return _Saved;
        }

        /// <summary>
        /// 驗證並儲存資料。
        /// </summary>
        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            // e.ContentControl is the FlatEdit that ShowEditForm added. If the input is not valid,
            // or SaveData fails, nothing is set and the dialog stays open.
            FlatEdit _Edit = e.ContentControl as FlatEdit;
            if (_Edit != null && _Edit.IsValid())
            {
                long _AutoID = -1L;
                if (_Edit.SaveData(ref _AutoID))
                {
                    // Setting DialogResult on a form shown with ShowDialog closes it. This is what
                    // lets ShowEditForm see OK.
                    e.MainForm.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// 取得下一個複製編號。
        /// </summary>
        private static int GetLastCode(string pCode)
        {
            // Finds the next copy number for pCode. The query takes codes starting with pCode plus
            // "-", sorts them descending as text, parses the part after the last "-" of the top
            // one and adds 1. Example: with A12-001 and A12-002 present the top is A12-002, giving
            // 3. No match returns 1.
            int _Number = 1;
            DataTable _Table = Common.DBController.Fill(string.Format("select flat_code from [Flat] where flat_code like '{0}-%' order by flat_code desc", Common.ReplaceSqlQuote(new object[] { pCode })));
            if (_Table.Rows.Count > 0)
            {
                string _LastCode = _Table.Rows[0]["flat_code"].ToString();
                if (!string.IsNullOrEmpty(_LastCode) && _LastCode.LastIndexOf("-") >= 0)
                {
                    string _Suffix = _LastCode.Substring(_LastCode.LastIndexOf("-") + 1);
                    // If the suffix is not a number, TryParse sets _Number to 0 and skips the
                    // increment, so the method returns 0.
                    if (int.TryParse(_Suffix, out _Number))
                    {
                        _Number++;
                    }
                }
            }
            return _Number;
        }

        /// <summary>
        /// 複製記錄至新的記錄，舊記錄改為新編號並停用。
        /// </summary>
        public static bool CopyFlat(DataRow pDataRow, ref string pNewCode)
        {
            // The new row takes over the original flat_code. It copies building, floor, block,
            // number, sizes, listing, owner, type and full address, and resets tenant, dates,
            // balance, prices and other figures to empty or zero. Each @n parameter binds to the
            // nth column in the list.
            string _Sql = @"INSERT INTO [Flat]
                           ([flat_blg_auto_id]
                           ,[flat_code]
                           ,[flat_contract]
                           ,[flat_floor]
                           ,[flat_block]
                           ,[flat_number]
                           ,[flat_copy]
                           ,[flat_size1]
                           ,[flat_size2]
                           ,[flat_width]
                           ,[flat_lenght]
                           ,[flat_cus_auto_id]
                           ,[flat_company]
                           ,[flat_lst_auto_id]
                           ,[flat_startdate]
                           ,[flat_enddate]
                           ,[flat_balance]
                           ,[flat_autopay]
                           ,[flat_account]
                           ,[flat_maxlimit]
                           ,[flat_remark]
                           ,[flat_rental_size1]
                           ,[flat_manage_size1]
                           ,[flat_rental_size2]
                           ,[flat_manage_size2]
                           ,[flat_rental_price]
                           ,[flat_manage_price]
                           ,[flat_electric_price]
                           ,[flat_water_price]
                           ,[flat_lastupdate]
                           ,[flat_usr_auto_id]
                           ,[flat_timestamp]
                           ,[flat_years]
                           ,[flat_increase]
                           ,[flat_enabled]
                           ,[flat_own_auto_id]
                           ,[flat_base_auto_id]
                           ,[flat_type]
                           ,[flat_fulladdress])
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
                           ,@13
                           ,@14
                           ,@15
                           ,@16
                           ,@17
                           ,@18
                           ,@19
                           ,@20
                           ,@21
                           ,@22
                           ,@23
                           ,@24
                           ,@25
                           ,@26
                           ,@27
                           ,@28
                           ,@29
                           ,@30
                           ,@31
                           ,@32
                           ,@33
                           ,@34
                           ,@35
                           ,@36
                           ,@37
                           ,@38
                           ,@39)";
            CommandInfo _Command = new CommandInfo(_Sql, IxraFen.Database.CommandType.Insert, true);
            // Example: code A12 with next number 3 gives A12-003. The "000" format pads to three
            // digits and keeps every digit of larger numbers.
            int _Number = GetLastCode(pDataRow["flat_code"].ToString());
            pNewCode = string.Format("{0}-{1}", pDataRow["flat_code"], _Number.ToString("000"));

            Extension.AddParameter(_Command, "@1", DbType.Int64, pDataRow["flat_blg_auto_id"]);
            // The copy keeps the plain code. The suffixed code is applied to the old row only
            // after the insert succeeds.
            Extension.AddParameter(_Command, "@2", DbType.String, pDataRow["flat_code"]);
            Extension.AddParameter(_Command, "@3", DbType.String, "");
            Extension.AddParameter(_Command, "@4", DbType.String, pDataRow["flat_floor"]);
            Extension.AddParameter(_Command, "@5", DbType.String, pDataRow["flat_block"]);
            Extension.AddParameter(_Command, "@6", DbType.String, pDataRow["flat_number"]);
            Extension.AddParameter(_Command, "@7", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@8", DbType.Decimal, pDataRow["flat_size1"]);
            Extension.AddParameter(_Command, "@9", DbType.Decimal, pDataRow["flat_size2"]);
            Extension.AddParameter(_Command, "@10", DbType.Decimal, pDataRow["flat_width"]);
            Extension.AddParameter(_Command, "@11", DbType.Decimal, pDataRow["flat_lenght"]);
            // Customer id -1 and an empty company leave the copy without a tenant.
            Extension.AddParameter(_Command, "@12", DbType.Int64, -1);
            Extension.AddParameter(_Command, "@13", DbType.String, "");
            Extension.AddParameter(_Command, "@14", DbType.Int64, pDataRow["flat_lst_auto_id"]);
            // Start and end dates are null, so the copy carries no rental period.
            Extension.AddParameter(_Command, "@15", DbType.DateTime, DBNull.Value);
            Extension.AddParameter(_Command, "@16", DbType.DateTime, DBNull.Value);
            Extension.AddParameter(_Command, "@17", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@18", DbType.Int32, 0);
            Extension.AddParameter(_Command, "@19", DbType.String, "");
            Extension.AddParameter(_Command, "@20", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@21", DbType.String, "");
            Extension.AddParameter(_Command, "@22", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@23", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@24", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@25", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@26", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@27", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@28", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@29", DbType.Decimal, 0);
            // Both lastupdate and the timestamp come from separate GetSystemDateTime calls to the
            // database controller.
            Extension.AddParameter(_Command, "@30", DbType.DateTime, Common.DBController.GetSystemDateTime());
            Extension.AddParameter(_Command, "@31", DbType.Int64, -1);
            Extension.AddParameter(_Command, "@32", DbType.DateTime, Common.DBController.GetSystemDateTime());
            Extension.AddParameter(_Command, "@33", DbType.Decimal, 0);
            Extension.AddParameter(_Command, "@34", DbType.Decimal, 0);
            // The copy is enabled (1). The old row is disabled by the update below.
            Extension.AddParameter(_Command, "@35", DbType.Int32, 1);
            Extension.AddParameter(_Command, "@36", DbType.Int64, pDataRow["flat_own_auto_id"]);
            // Every copy points at the first record in its chain. If the old row already has a
            // positive base, that base is carried over; otherwise the old row's own id is used.
            // Example: copying row 10 gives a copy with base 10, and copying that copy later still
            // gives base 10.
            if (!pDataRow.IsNull("flat_base_auto_id") && Convert.ToInt64(pDataRow["flat_base_auto_id"]) > 0L)
            {
                Extension.AddParameter(_Command, "@37", DbType.Int64, Convert.ToInt64(pDataRow["flat_base_auto_id"]));
            }
            else
            {
                Extension.AddParameter(_Command, "@37", DbType.Int64, Convert.ToInt64(pDataRow["_auto_id"]));
            }
            Extension.AddParameter(_Command, "@38", DbType.Int32, Convert.ToInt32(pDataRow["flat_type"]));
            // main.GetValue falls back to "" when the full-address value cannot be read.
            Extension.AddParameter(_Command, "@39", DbType.String, main.GetValue(pDataRow, "flat_fulladdress", "").ToString());

            // The rename and the child-data copies run only after the insert succeeds.
            bool _Success = Common.DBController.Execute(_Command);
            if (_Success)
            {
                // ReplaceSqlQuote returns the escaped values as an array, which string.Format
                // takes as its argument list. {0} is the old id and {1} the new code.
                string _UpdateSql = string.Format("update [Flat] set flat_code = '{1}', flat_enabled = 0 where _auto_id = {0}", Common.ReplaceSqlQuote(new object[] { pDataRow["_auto_id"], pNewCode }));
                _Success = Common.DBController.ExecuteQuery(_UpdateSql);
                // Once the update succeeds, the returned result comes from CopyMortgage.
                // _Command.ResultAutoID is the id of the row just inserted.
                _Success = _Success && CopyMortgage(Convert.ToInt64(pDataRow["_auto_id"]), _Command.ResultAutoID);
                // Car records also copy their FlatRef rows. CopyRef's outcome does not change the
                // returned result.
                if (_Success && Convert.ToInt32(pDataRow["flat_type"]) == 2)
                {
                    CopyRef(Convert.ToInt64(pDataRow["_auto_id"]), _Command.ResultAutoID);
                }
            }
            return _Success;
        }

        /// <summary>
        /// The row is created detached from the contact table and attached only when the contact
        /// form returns true, so cancelling leaves the list unchanged.
        /// </summary>
        private void aContactAdd_Click(object sender, EventArgs e)
        {
            long _AutoID = -1L;
            DataRow _Row = (aContact.DataSource as DataView).Table.NewRow();
            if (ContactDetailEdit.ShowEditForm(_Row, "加入聯絡人列表", aCustomerName.Text, aCompany.Text, ref _AutoID))
            {
                (aContact.DataSource as DataView).Table.Rows.Add(_Row);
            }
        }

        /// <summary>
        /// Edits the selected contact row in place. The form's return value and the filled _AutoID
        /// are not used.
        /// </summary>
        private void aContactEdit_Click(object sender, EventArgs e)
        {
            long _AutoID = -1L;
            DataRow _Row = main.GetDataRow(aContact);
            if (_Row != null)
            {
                ContactDetailEdit.ShowEditForm(_Row, "修改聯絡人", aCustomerName.Text, aCompany.Text, ref _AutoID);
            }
        }

        /// <summary>
        /// DataRowCollection.Remove drops the row from the table entirely rather than marking it
        /// Deleted.
        /// </summary>
        private void aContactDelete_Click(object sender, EventArgs e)
        {
            DataRow _Row = main.GetDataRow(aContact);
            if (_Row != null && Common.ShowMessage("是否刪除此聯絡人？", MessageType.Question) == DialogResult.OK)
            {
                (aContact.DataSource as DataView).Table.Rows.Remove(_Row);
            }
        }

        /// <summary>
        /// A double-click opens the editor only when main.IsCursorCell accepts the grid's current
        /// cell, by clicking the edit button.
        /// </summary>
        private void aContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (main.IsCursorCell(aContact))
            {
                aContactEdit.PerformClick();
            }
        }

        private void aStartDate_ValueChanged(object sender, EventArgs e)
        {
        }

        private void aEndDate_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 按開始及結束日期計算年期。
        /// </summary>
        private void RefreshYears()
        {
            // Works in whole months and ignores the day of month. Example: an end 42 months after
            // the start gives 42 / 12 = 3.5, shown as "3.5". An end before the start gives a
            // negative value.
            long _StartMonths = aStartDate.Value.Year * 12 + aStartDate.Value.Month;
            long _EndMonths = aEndDate.Value.Year * 12 + aEndDate.Value.Month;
            aYears.Text = Math.Round(((double)_EndMonths - (double)_StartMonths) / 12d, 1).ToString("f1");
        }

        /// <summary>
        /// 計算租金及管理費總額與平均呎價。
        /// </summary>
        private void RefreshAverage()
        {
            // Each total sums the two size fields' values.
            decimal _Size = aSize1.GetValue() + aSize2.GetValue();
            decimal _Rental = aRentalSize1.GetValue() + aRentalSize2.GetValue();
            decimal _Manage = aManageSize1.GetValue() + aManageSize2.GetValue();
            // While _Loading is set, the stored rental and management totals are left as loaded.
            // Only the averages are recomputed.
            if (!_Loading)
            {
                aRental.Text = Math.Round((double)_Rental, 0).ToString("f0");
                aManage.Text = Math.Round((double)_Manage, 0).ToString("f0");
            }
            // Averages are total divided by total size, e.g. rental 10000 over size 500 shows
            // "20.00". A size of zero or less shows "0" instead of dividing.
            if (_Size > decimal.Zero)
            {
                aAverageRent.Text = Math.Round((double)_Rental / (double)_Size, 2).ToString("f2");
                aAverageManage.Text = Math.Round((double)_Manage / (double)_Size, 2).ToString("f2");
            }
            else
            {
                aAverageRent.Text = "0";
                aAverageManage.Text = "0";
            }
        }

        /// <summary>
        /// Shared handler for the inputs that feed the totals. It only recomputes them.
        /// </summary>
        private void OnRefreshTotal(object sender, EventArgs e)
        {
            RefreshAverage();
        }

        private void aStatus_TextChanged(object sender, EventArgs e)
        {
            // The status label gets a border only when it has text.
            aStatus.BorderStyle = string.IsNullOrEmpty(aStatus.Text) ? BorderStyle.None : BorderStyle.FixedSingle;
        }

        /// <summary>
        /// 按類型顯示相關分頁。
        /// </summary>
        public void ShowEventType()
        {
            // Property records lose the car tab. Car records lose the contact, property, mortgage
            // and full-address tabs, and their remark fields are set up from the ref_remark
            // columns. Any other type keeps every tab.
            if (Type == EventType.Flat)
            {
                aMainTab.TabPages.Remove(aCarTabPage);
            }
            else if (Type == EventType.Car)
            {
                tabControl1.TabPages.Remove(aContactTabPage);
                aMainTab.TabPages.Remove(aFlatTabPage);
                aMainTab.TabPages.Remove(aMortgageTabPage);
                aExtraTab.TabPages.Remove(aFullAddressTabPage);
                InitRemark(new string[] { "ref_remark1", "ref_remark2", "ref_remark3" });
            }
        }

        /// <summary>
        /// Each of the three mortgage inputs triggers the same refresh. RefreshMortgage reads the
        /// stored summary for the current record, not these fields.
        /// </summary>
        private void aMortgagePrice_TextChanged(object sender, EventArgs e)
        {
            RefreshMortgage();
        }

        private void aMortgagePeriod_TextChanged(object sender, EventArgs e)
        {
            RefreshMortgage();
        }

        private void aMortgageInterest_TextChanged(object sender, EventArgs e)
        {
            RefreshMortgage();
        }

        /// <summary>
        /// 更新按揭已付及未付的合計。
        /// </summary>
        private void RefreshMortgage()
        {
            // A new record has no CurrentDataRow, so the summary fields keep their current values.
            Mortgage _Mortgage = new Mortgage();
            if (CurrentDataRow == null)
            {
                return;
            }
            long _AutoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);
            // No start or end date is passed to GetMortgageSummary.
            DataTable _Summary = _Mortgage.GetMortgageSummary(_AutoID, default(DateTime?), default(DateTime?));
            decimal _Paid = 0m;
            decimal _Outstanding = 0m;
            decimal _PaidCount = 0m;
            decimal _OutstandingCount = 0m;
            foreach (DataRow _Row in _Summary.Rows)
            {
                // Summary rows with sumtype 0 add to outstanding and those with 1 add to paid. Any
                // other sumtype is skipped.
                int _SumType = Convert.ToInt32(_Row["sumtype"]);
                if (_SumType == 0)
                {
                    _Outstanding += Convert.ToDecimal(_Row["total"]);
                    _OutstandingCount += Convert.ToDecimal(_Row["totalcount"]);
                }
                else if (_SumType == 1)
                {
                    _Paid += Convert.ToDecimal(_Row["total"]);
                    _PaidCount += Convert.ToDecimal(_Row["totalcount"]);
                }
            }
            aMortgageMonthPaid.SetValue(_Paid.ToString(), "n2");
            aMortgageMonthOutstanding.SetValue(_Outstanding.ToString(), "n2");
            aMortgageMonthTotal.SetValue((_Paid + _Outstanding).ToString(), "n2");
            // Shows outstanding count over total count, e.g. 2 paid and 10 outstanding shows "10 /
            // 12".
            aMortgageMonthPeriod.Text = string.Format("{0} / {1}", _OutstandingCount, _PaidCount + _OutstandingCount);
        }

        /// <summary>
        /// 產生所選物業的按揭記錄。
        /// </summary>
        private static void OnMortgage(object sender, ButtonClickArgs e)
        {
            // Checks run in order: a selected grid row, both mortgage account settings, the row
            // not stopped, mortgage data present and a bank set. The first failure shows a warning
            // and stops.
            grid _Grid = e.ContentControl as grid;
            if (_Grid == null)
            {
                return;
            }
            DataRow _Row = _Grid.GetDataRow();
            if (_Row == null)
            {
                return;
            }
            long _MortgageCOA = Common.GetSetting<long>("coa_mortgage", -1L);
            long _InterestCOA = Common.GetSetting<long>("coa_mortgage_int", -1L);
            // Both setting lookups default to -1, so a value of -1 or below means the setting is
            // absent.
            if (_MortgageCOA <= -1L || _InterestCOA <= -1L)
            {
                Common.ShowMessage("沒有設定按揭相關會計科目！請在系統設定內輸入相關資料。", MessageType.Warning);
                return;
            }
            if (_Row["status"].ToString() == "停租")
            {
                // The code is cut at its first "-" to name the record to choose instead, e.g.
                // A12-003 suggests A12.
                string _Code = _Row["flat_code"].ToString();
                int _Index = _Code.IndexOf("-");
                if (_Index >= 0)
                {
                    _Code = _Code.Substring(0, _Index);
                }
                Common.ShowMessage(string.Format("物業狀態已「停租」，請選擇相關物業: {0}！", _Code), MessageType.Warning);
                return;
            }

            long _FlatAutoID = Convert.ToInt64(_Row["_auto_id"]);
            // The left join adds the bank name when one matches. Only the first mortgage row is
            // read below.
            DataTable _Table = Common.DBController.Fill(string.Format(@"select FlatMortgage.*, Listings.lst_name from FlatMortgage 
                    left join Listings on Listings._auto_id = FlatMortgage.mor_bank_auto_id
                    where mor_flat_auto_id = {0}", _FlatAutoID));
            if (_Table.Rows.Count == 0)
            {
                Common.ShowMessage("物業沒有按揭資料！請輸入按揭資料。", MessageType.Warning);
                return;
            }
            decimal _Price = Convert.ToDecimal(_Table.Rows[0]["mor_price"]);
            decimal _Interest = Convert.ToDecimal(_Table.Rows[0]["mor_interest"]);
            decimal _Period = Convert.ToDecimal(_Table.Rows[0]["mor_period"]);
            DateTime _EndDate = Convert.ToDateTime(_Table.Rows[0]["mor_enddate"]);
            long _BankAutoID = Convert.ToInt64(_Table.Rows[0]["mor_bank_auto_id"]);
            // With no matching bank, lst_name is DBNull and ToString gives "", so the caption
            // below leaves the bank out.
            string _BankName = _Table.Rows[0]["lst_name"].ToString();
            if (_BankAutoID <= -1L)
            {
                Common.ShowMessage("物業沒有按揭銀行資料！請輸入按揭銀行資料。", MessageType.Warning);
                return;
            }

            // The form gets its caption, account ids, bank, price, period, rate and end date
            // before LoadData loads the record's mortgage. The grid reloads only when the form
            // returns OK.
            using (MortgageGenerateForm _Form = new MortgageGenerateForm())
            {
                _Form.Caption = "物業號︰" + _Row["flat_code"].ToString();
                if (!string.IsNullOrEmpty(_BankName))
                {
                    _Form.Caption = _Form.Caption + " , 銀行︰" + _BankName;
                }
                _Form.LoadCOAAutoID();
                _Form.BankAutoID = _BankAutoID;
                _Form.Price = _Price;
                _Form.Period = _Period;
                _Form.Rate = _Interest;
                _Form.Date = _EndDate;
                _Form.LoadData(_FlatAutoID);
                if (_Form.ShowDialog() == DialogResult.OK)
                {
                    _Grid.ReloadData();
                }
            }
        }

        /// <summary>
        /// Save here only sets OK, so no checks run before the new contract row is filled. Both
        /// dates are stored without their time part.
        /// </summary>
        private void aAddContract_Click(object sender, EventArgs e)
        {
            FlatCarContractEdit _Edit = new FlatCarContractEdit();
            _Edit.Clear();
            using (editform _Form = new editform())
            {
                _Form.Text = "新增租約";
                _Form.ButtonPanelDockStyle = DockStyle.Bottom;
                _Form.AddButton("儲存", "save", Keys.F4, false, new EventHandler<ButtonClickArgs>((object sender2, ButtonClickArgs e2) =>
                {
                    _Form.DialogResult = DialogResult.OK;
                }), (EventArgs)null, true, "");
                _Form.AddButton("關閉", "cancel", Keys.F12, false, new EventHandler<ButtonClickArgs>((object sender2, ButtonClickArgs e2) =>
                {
                    _Form.DialogResult = DialogResult.Cancel;
                }), (EventArgs)null, true, "");
                _Form.RefreshButton();
                _Form.AddContent(_Edit, true);
                if (_Form.ShowDialog() == DialogResult.OK)
                {
                    // GetNewRow may return null, in which case nothing is added.
                    DataRow _Row = _FlatContractGrid.GetNewRow();
                    if (_Row != null)
                    {
                        _Row["cus_name"] = _Edit.RentName;
                        _Row["cus_tel"] = _Edit.Tel;
                        _Row["cus_fax"] = _Edit.Fax;
                        _Row["cus_email"] = _Edit.Email;
                        _Row["cus_address"] = _Edit.Address;
                        _Row["cus_remark"] = _Edit.Remark;
                        _Row["fcc_startdate"] = _Edit.StartDate.Date;
                        _Row["fcc_enddate"] = _Edit.EndDate.Date;
                        _Row["fcc_driver"] = _Edit.Driver;
                        _Row["fcc_subdriver1"] = _Edit.SubDriver1;
                        _Row["fcc_subdriver2"] = _Edit.SubDriver2;
                        _FlatContractGrid.AddRow(_Row);
                    }
                }
            }
        }

        private void aEditContract_Click(object sender, EventArgs e)
        {
            // Does nothing without a selected contract row. Convert.ToDateTime throws if either
            // date is DBNull.
            DataRow _Row = _FlatContractGrid.GetRow();
            if (_Row == null)
            {
                return;
            }
            FlatCarContractEdit _Edit = new FlatCarContractEdit();
            _Edit.RentName = _Row["cus_name"].ToString();
            _Edit.StartDate = Convert.ToDateTime(_Row["fcc_startdate"]).Date;
            _Edit.EndDate = Convert.ToDateTime(_Row["fcc_enddate"]).Date;
            _Edit.Driver = _Row["fcc_driver"].ToString();
            _Edit.SubDriver1 = _Row["fcc_subdriver1"].ToString();
            _Edit.SubDriver2 = _Row["fcc_subdriver2"].ToString();
            _Edit.Tel = _Row["cus_tel"].ToString();
            _Edit.Fax = _Row["cus_fax"].ToString();
            _Edit.Email = _Row["cus_email"].ToString();
            _Edit.Address = _Row["cus_address"].ToString();
            _Edit.Remark = _Row["cus_remark"].ToString();
            using (editform _Form = new editform())
            {
                _Form.Text = "修改租約";
                _Form.ButtonPanelDockStyle = DockStyle.Bottom;
                _Form.AddButton("儲存", "save", Keys.F4, false, new EventHandler<ButtonClickArgs>((object sender2, ButtonClickArgs e2) =>
                {
                    _Form.DialogResult = DialogResult.OK;
                }), (EventArgs)null, true, "");
                _Form.AddButton("關閉", "cancel", Keys.F12, false, new EventHandler<ButtonClickArgs>((object sender2, ButtonClickArgs e2) =>
                {
                    _Form.DialogResult = DialogResult.Cancel;
                }), (EventArgs)null, true, "");
                _Form.RefreshButton();
                _Form.AddContent(_Edit, true);
                // On OK the selected row is overwritten in place, and RefreshGrid redraws it. On
                // cancel the row is left untouched.
                if (_Form.ShowDialog() == DialogResult.OK)
                {
                    _Row["cus_name"] = _Edit.RentName;
                    _Row["cus_tel"] = _Edit.Tel;
                    _Row["cus_fax"] = _Edit.Fax;
                    _Row["cus_email"] = _Edit.Email;
                    _Row["cus_address"] = _Edit.Address;
                    _Row["cus_remark"] = _Edit.Remark;
                    _Row["fcc_startdate"] = _Edit.StartDate.Date;
                    _Row["fcc_enddate"] = _Edit.EndDate.Date;
                    _Row["fcc_driver"] = _Edit.Driver;
                    _Row["fcc_subdriver1"] = _Edit.SubDriver1;
                    _Row["fcc_subdriver2"] = _Edit.SubDriver2;
                    _FlatContractGrid.RefreshGrid();
                }
            }
        }

        private void aDeleteContract_Click(object sender, EventArgs e)
        {
            DataRow _Row = _FlatContractGrid.GetRow();
            // Deletion needs both a selected row and the user's confirmation. DeleteRow acts on
            // the grid's current row.
            if (_Row != null && Common.ShowMessage("是否確定刪除租約？", MessageType.Question) == DialogResult.OK)
            {
                _FlatContractGrid.DeleteRow();
            }
        }

        /// <summary>
        /// Both date pickers share RefreshDateFormat, so changing either one refreshes the same
        /// display.
        /// </summary>
        private void aDateRegister_ValueChanged(object sender, EventArgs e)
        {
            RefreshDateFormat();
        }

        private void aDateAudit_ValueChanged(object sender, EventArgs e)
        {
            RefreshDateFormat();
        }
    }
}
