/*
 * Edits one charge rule for a property and runs the listing and editor dialogs that create, change
 * and delete rows in the FlatRules table. OnShowListing opens a grid of rules; its add and edit
 * paths call ShowEditForm, which puts a RulesEdit control inside a modal editform. When the user
 * saves, OnSaveData validates the control and copies its values into the DataRow, then sets the
 * dialog result to OK. Only after that does SaveRules write the row to the database with an insert
 * or an update, and the grid reloads. The control's fields depend on CurrentDataRow, and the
 * _Loading flag shields loaded names from the account-change handler.
 */
using IxraFen.Database;
using memdb;
using memdb.controls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Message = IxraFen.General.Message;

namespace rental.Master
{
    public partial class RulesEdit : UserControl
    {
        /// <summary>
        /// Set while LoadData fills the controls, so aAccount_SelectedIndexChanged does not
        /// overwrite the stored name with a generated one.
        /// </summary>
        private bool _Loading = false;

        /// <summary>
        /// The row being edited, or null when the control is cleared; SaveData writes only into
        /// this row.
        /// </summary>
        public DataRow CurrentDataRow = null;
        public RulesEdit()
        {
            InitializeComponent();

            // Fills the day picker with days 1 to 28 and then the last-day entry.
            for (int i = 1; i <= 28; i++)
            {
                aDay.AddValue(i, i.ToString());
            }
            // Days run only to 28 because those exist in every month; -1 is the value for the
            // month's last day.
            aDay.AddValue(-1, "月份最後一日");
            aDay.RefreshDataSource();

            // Both lists are filled before ClearData runs, so the reset selections land on items
            // that are already loaded.
            LoadAccount();
            ClearData();
        }

        void LoadAccount()
        {
            // The account picker shows acc_name and returns _auto_id, which SaveData stores as
            // flr_acc_auto_id.
            aAccount.DataSource = Common.DBController.Fill("select * from Account order by acc_code");
            aAccount.DisplayMember = "acc_name";
            aAccount.ValueMember = "_auto_id";
        }
        public void LoadData(DataRow pDataRow)
        {
            // Raised before any control is set, because setting aAccount.SelectedValue fires
            // aAccount_SelectedIndexChanged, which would replace aName with a generated name.
            _Loading = true;
            CurrentDataRow = pDataRow;
            if (pDataRow != null)
            {
                // A row with no account id selects -1; a day with no value falls back to 1.
                aAccount.SelectedValue = Convert.ToInt64(main.GetValue(pDataRow, "flr_acc_auto_id", -1));
                aName.Text = pDataRow["flr_name"].ToString();
                // Amount, interval and repeat are shown with the "f0" format.
                aAmount.SetValue(pDataRow["flr_amount"].ToString(), "f0");
                aDay.SelectedValue = Convert.ToInt32(main.GetValue(pDataRow, "flr_day", 1));
                aInterval.SetValue(pDataRow["flr_interval"].ToString(), "f0");
                aRepeat.SetValue(pDataRow["flr_repeat"].ToString(), "f0");
                // flr_enabled is 1 for an active rule, so the pause box is its inverse; a missing
                // value counts as active.
                aPause.Checked = !(Convert.ToInt32(main.GetValue(pDataRow, "flr_enabled", 1)) == 1);
            }
            else
            {
                // ClearData also sets CurrentDataRow back to null, so a later SaveData returns
                // false.
                ClearData();
            }
            _Loading = false;
        }
        public void ClearData()
        {
            // Resets to the defaults that LoadData uses for missing values: no account, day 1,
            // zeros and not paused.
            CurrentDataRow = null;

            aAccount.SelectedValue = -1;
            aName.Text = "";
            aAmount.Text = "0";
            aDay.SelectedValue = 1;
            aInterval.Text = "0";
            aRepeat.Text = "0";
            aPause.Checked = false;
        }
        /// <summary>
        /// Stops at the first failed check, so only one warning is shown.
        /// </summary>
        public bool IsValid()
        {
            bool _Result = true;
            // A null SelectedValue means no account is chosen; the name check runs only once an
            // account is set.
            if (aAccount.SelectedValue == null)
            {
                Common.ShowMessage("請選擇支出項目！", Message.MessageType.Warning);
                _Result = false;
            }
            else if (string.IsNullOrEmpty(aName.Text))
            {
                Common.ShowMessage("請輸入名稱！", Message.MessageType.Warning);
                _Result = false;
            }
            return _Result;
        }
        /// <summary>
        /// Writes only to the loaded DataRow. Returns false and changes nothing when no row is
        /// loaded, as after ClearData.
        /// </summary>
        public bool SaveData(ref long pNewAutoID)
        {
            bool _Result = false;
            if (CurrentDataRow != null)
            {
                // SelectedValue has already passed IsValid's null check when this runs from
                // OnSaveData.
                CurrentDataRow["flr_acc_auto_id"] = Convert.ToInt64(aAccount.SelectedValue);
                // Keeps the row's account name in step with the new account id.
                CurrentDataRow["acc_name"] = aAccount.Text;
                CurrentDataRow["flr_name"] = aName.Text;
                // The display name is always stored as a copy of the entered name.
                CurrentDataRow["flr_displayname"] = aName.Text;
                CurrentDataRow["flr_amount"] = aAmount.GetValue();
                // The fallback of 1 matches the default day used by LoadData and ClearData.
                CurrentDataRow["flr_day"] = aDay.GetSelectedValue(1);
                CurrentDataRow["flr_interval"] = aInterval.GetValue();
                CurrentDataRow["flr_repeat"] = aRepeat.GetValue();
                // Inverse of the load mapping: a checked pause box stores 0.
                CurrentDataRow["flr_enabled"] = aPause.Checked ? 0: 1;
                // Success only means the in-memory row changed; the database write happens later
                // in SaveRules.
                _Result = true;
            }
            return _Result;
        }
        #region Edit Form
        /// <summary>
        /// 收費規則: the charge rules of every property, each edited in the editor that FlatEdit
        /// uses and written back on save.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            // The query sits in the ReloadDataRequest handler and is registered before the first
            // ReloadData, so the same query can run again after an add, edit or delete.
            grid _Grid = new grid();
            _Grid.ReloadDataRequest += (object sender2, EventArgs e2) =>
            {
                // totalcount counts the FlatExpense rows created from each rule, and isnull turns
                // a missing count into 0. Rows are sorted by property code and then by flr_index.
                CommandInfo cmd = new CommandInfo(@"select FlatRules.*, Flat.flat_code, Account.acc_name
                                                                , isnull((select count(_auto_id) from FlatExpense where FlatExpense.exp_flr_auto_id = FlatRules._auto_id),0) as totalcount
                                                                from [FlatRules]
                                                                inner join [Flat] on Flat._auto_id = FlatRules.flr_flat_auto_id
                                                                inner join [Account] on Account._auto_id = FlatRules.flr_acc_auto_id
                                                                where Flat.flat_type = @0
                                                                order by flat_code, flr_index", IxraFen.Database.CommandType.DataTable);
                // Only properties whose flat_type equals EventType.Flat are listed.
                cmd.AddParameter("@0", DbType.Int32, (int)EventType.Flat);
                Common.DBController.Execute(cmd);
                DataTable dt = cmd.ResultDataTable;
                // These computed columns are added to each newly fetched table. For example,
                // flr_day -1 shows the last-day text and 15 shows "15".
                dt.Columns.Add("day_display", typeof(string));
                dt.Columns["day_display"].Expression = "iif(flr_day=-1, '最後一日', Convert(flr_day, 'System.String'))";
                dt.Columns.Add("status", typeof(string));
                // Only flr_enabled = 1 shows as active; any other value shows as disabled.
                dt.Columns["status"].Expression = "iif(flr_enabled=1,'可用','停用')";
                _Grid.SetDataTable(new DataView(dt));
            };
            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("物業", "flat_code", 100, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("名稱", "flr_name", 200, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("支出項目", "acc_name", 150, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("金額", "flr_amount", 100, typeof(decimal), DataGridViewContentAlignment.MiddleRight, Common.PriceFormat);
            _Grid.AddColumn("日", "day_display", 80, null, DataGridViewContentAlignment.MiddleRight);
            _Grid.AddColumn("已生成", "totalcount", 80, null, DataGridViewContentAlignment.MiddleRight);
            _Grid.AddColumn("狀態", "status", 60, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.EndAddColumn();

            _Grid.DataRowClicked += (object sender2, EventArgs e2) =>
            {
                // The edit permission is checked on each row click, because this path does not go
                // through the edit button.
                if (!Common.CheckUserKey("flat-rules-edit"))
                    return;

                // The same three steps as OnEdit: edit the row, save it to the database, then
                // reload the grid only if both succeed.
                if (_Grid.GetDataRow() != null && ShowEditForm(_Grid.GetDataRow(), "修改自動生成項目") && SaveRules(_Grid.GetDataRow()))
                    _Grid.ReloadData();
            };

            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 960;
                _ListForm.Height = 600;
                // The caption comes from the clicked button, so sender must be a button or the
                // cast throws.
                _ListForm.Text = ((button)sender).Caption;
                _ListForm.AddButton("加入", "add", Keys.F2, true, OnAdd, null, Common.CheckUserKey("flat-rules-add"));
                _ListForm.AddButton("更改", "edit", Keys.F3, true, OnEdit, null, Common.CheckUserKey("flat-rules-edit"));
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, OnDelete, null, Common.CheckUserKey("flat-rules-delete"));
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (object sender2, ButtonClickArgs e2) =>
                { _ListForm.Close(); }, null, true);
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Grid);
                _ListForm.ShowDialog();
            }
        }
        public static void OnEdit(object sender, ButtonClickArgs e)
        {
            // The grid is the dialog content added in OnShowListing; when no row is selected,
            // nothing happens.
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();
                if (_DataRow != null && ShowEditForm(_DataRow, "修改自動生成項目") && SaveRules(_DataRow))
                    _Grid.ReloadData();
            }
        }
        /// <summary>
        /// A rule belongs to a property: the new rule goes to the property of the selected row.
        /// </summary>
        public static void OnAdd(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            // Adding needs a selected row to supply the property, so an empty grid cannot get a
            // first rule this way.
            if (_Grid != null && _Grid.GetDataRow() != null)
            {
                // The new row has no _auto_id, which makes SaveRules choose the INSERT.
                DataRow _DataRow = _Grid.GetNewRow();
                _DataRow["flr_flat_auto_id"] = _Grid.GetDataRow()["flr_flat_auto_id"];
                if (ShowEditForm(_DataRow, "新增自動生成項目 - " + _Grid.GetDataRow()["flat_code"]) && SaveRules(_DataRow))
                    _Grid.ReloadData();
            }
        }
        /// <summary>
        /// Writes the row the editor changed; a new rule goes last among its property's rules.
        /// </summary>
        private static bool SaveRules(DataRow pDataRow)
        {
            // A missing _auto_id yields -1 and means the row has never been saved.
            long _AutoID = Convert.ToInt64(main.GetValue(pDataRow, "_auto_id", -1));
            // On insert, flr_index is the property's current rule count. For example, a property
            // with 3 rules (indexes 0 to 2) gets index 3 for the new one. The UPDATE never changes
            // the property or the index.
            string _SQL = _AutoID == -1
                ? @"INSERT INTO [FlatRules]
                           ([flr_flat_auto_id]
                           ,[flr_acc_auto_id]
                           ,[flr_index]
                           ,[flr_name]
                           ,[flr_displayname]
                           ,[flr_amount]
                           ,[flr_day]
                           ,[flr_interval]
                           ,[flr_repeat]
                           ,[flr_enabled])
                     VALUES
                           (@1
                           ,@2
                           ,(select count(*) from [FlatRules] where flr_flat_auto_id = @1)
                           ,@3
                           ,@4
                           ,@5
                           ,@6
                           ,@7
                           ,@8
                           ,@9)"
                : @"UPDATE [FlatRules]
                       SET [flr_acc_auto_id] = @2
                          ,[flr_name] = @3
                          ,[flr_displayname] = @4
                          ,[flr_amount] = @5
                          ,[flr_day] = @6
                          ,[flr_interval] = @7
                          ,[flr_repeat] = @8
                          ,[flr_enabled] = @9
                     WHERE _auto_id = @0";
            CommandInfo _CommandInfo = new CommandInfo(_SQL, IxraFen.Database.CommandType.Text, _AutoID == -1);
            // @0 is added for both statements, but only the UPDATE's WHERE clause uses it.
            _CommandInfo.AddParameter("@0", DbType.Int64, _AutoID);
            _CommandInfo.AddParameter("@1", DbType.Int64, pDataRow["flr_flat_auto_id"]);
            _CommandInfo.AddParameter("@2", DbType.Int64, pDataRow["flr_acc_auto_id"]);
            _CommandInfo.AddParameter("@3", DbType.String, pDataRow["flr_name"]);
            _CommandInfo.AddParameter("@4", DbType.String, pDataRow["flr_displayname"]);
            _CommandInfo.AddParameter("@5", DbType.Decimal, pDataRow["flr_amount"]);
            _CommandInfo.AddParameter("@6", DbType.Int32, pDataRow["flr_day"]);
            _CommandInfo.AddParameter("@7", DbType.Int32, pDataRow["flr_interval"]);
            _CommandInfo.AddParameter("@8", DbType.Int32, pDataRow["flr_repeat"]);
            _CommandInfo.AddParameter("@9", DbType.Int32, pDataRow["flr_enabled"]);
            // Returns the database result, and callers reload the grid only on true. When it
            // returns false, the DataRow still holds the edits that OnSaveData copied in.
            return Common.DBController.Execute(_CommandInfo);
        }
        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();
                if (_DataRow != null)
                {
                    if (Common.ShowMessage("是否確定刪除記錄？", Message.MessageType.OKCancel) == DialogResult.OK)
                    {
                        // The row's _auto_id must hold a value here, because Convert.ToInt64
                        // throws on DBNull.
                        long _AutoID = Convert.ToInt64(_DataRow["_auto_id"]);
                        // Deletes straight from the database by id; the grid reloads only if the
                        // query succeeds.
                        if (Common.DBController.ExecuteQuery(string.Format("delete from [FlatRules] where _auto_id = {0}", _AutoID)))
                        {
                            _Grid.ReloadData();
                        }
                    }
                }
            }
       }
        public static bool ShowEditForm(DataRow pDataRow, string pCaption)
        {
            bool _Result = false;
            // A new control is built for each dialog, so the account list is fetched again every
            // time.
            RulesEdit _Content = new RulesEdit();
            // With no row, the control stays in the cleared state set by the constructor.
            if (pDataRow != null)
                _Content.LoadData(pDataRow);
            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                _ListForm.Text = pCaption;
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true, "");
                _ListForm.AddButton("儲存", "save", Keys.F4, false, new EventHandler<ButtonClickArgs>(OnSaveData), null, true, "");
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, new EventHandler<ButtonClickArgs>((sender, e2) => _ListForm.Close()), null, true, "");
                _ListForm.RefreshButton();
                // With the content added, the ButtonClickArgs passed to OnSaveData carry this
                // control as ContentControl and this form as MainForm.
                _ListForm.AddContent(_Content, true);
                // OK comes only from OnSaveData after a valid save; the close button leaves the
                // result as not OK.
                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    _Result = true;
                }
            }
            return _Result;
        }

        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            // Does nothing unless the dialog content is a RulesEdit.
            RulesEdit _Content = e.ContentControl as RulesEdit;
            if (_Content != null)
            {
                if (_Content.IsValid())
                {
                    // SaveData does not change _NewAutoID.
                    long _NewAutoID = -1;
                    if (_Content.SaveData(ref _NewAutoID))
                    {
                        // Setting DialogResult closes the modal form, and ShowEditForm then
                        // returns true.
                        e.MainForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
        }
        #endregion

        private void aAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during LoadData so the stored rule name is kept.
            if (_Loading) return;
            if (aAccount.SelectedValue != null)
            {
                if (aAccount.Text != null)
                    aName.Text = "{m}" + string.Format(" 月份{0}", aAccount.Text);
            }
        }
    }
}
