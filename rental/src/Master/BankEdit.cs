/*
 * Edits bank and cash entries. Each entry is a Listings row of type 5 plus a ListingsBank row
 * holding the account number, chart-of-account id, remark and opening balance. OnShowListing opens
 * a modal grid whose add and edit actions, and row clicks, call ShowEditForm, which hosts a fresh
 * BankEdit in a dialog. That dialog's save button runs OnSaveData, which calls IsValid then
 * SaveData and sets DialogResult OK only when both succeed; only then does ShowEditForm return
 * true and the grid reload. CurrentDataRow, set by LoadData and cleared by ClearData, decides
 * whether SaveData inserts or updates.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IxraFen.Database;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using memdb;
using DevExpress.XtraTabbedMdi;
using rental.Master.DB;
using memdb.controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace rental.Master
{
    public partial class BankEdit : UserControl
    {
        /// <summary>
        /// Row being edited, or null for a new entry; SaveData reads its _auto_id to choose between
        /// adding and updating.
        /// </summary>
        public DataRow CurrentDataRow = null;

        public BankEdit()
        {
            InitializeComponent();

            // The combo must be bound before ClearData assigns SelectedValue, so the binding comes
            // first.
            LoadChartOfAccount();
            ClearData();

            // The red note under the balance shows the system start date formatted yyyy/MM/dd,
            // because the opening balance is the amount as of that date.
            aStartDateRemark.Text = string.Format("**「初始金額」是銀行/現金在 {0} 系統初始日期的金額。", Common.GetSystemStartDate().ToString("yyyy/MM/dd"));
        }

        private void LoadChartOfAccount()
        {
            // Only chart-of-account rows with coa_kind 1 are offered, sorted by code.
            DataTable _Table = Common.DBController.Fill(string.Format("select * from ChartOfAccount where coa_kind = {0} order by coa_code", 1));

            _Table.Columns.Add("display", typeof(string));
            // Computed column for the combo text; for example coa_code 1010 and coa_othername Cash
            // display as "[1010] Cash".
            _Table.Columns["display"].Expression = "'[' + coa_code + '] ' + coa_othername";

            aChartOfAccount.DataSource = _Table;
            aChartOfAccount.DisplayMember = "display";
            // SelectedValue is the chart row's _auto_id, the value stored in
            // ListingsBank.lst_coa_auto_id.
            aChartOfAccount.ValueMember = "_auto_id";
        }

        public void LoadData(DataRow pDataRow)
        {
            CurrentDataRow = pDataRow;

            if (pDataRow != null)
            {
                // lst_name is read directly, while the ListingsBank fields go through GetValue
                // with defaults, since the listing query left-joins ListingsBank and those columns
                // may be null or absent.
                aName.Text = pDataRow["lst_name"].ToString();
                aAccount.Text = memdb.main.GetValue(pDataRow, "lst_bank_account", "").ToString();
                aRemark.Text = memdb.main.GetValue(pDataRow, "lst_bank_remark", "").ToString();

                // The balance falls back to "0" and is shown with the n2 format, two decimal
                // places.
                aBalance.SetValue(memdb.main.GetValue(pDataRow, "lst_bank_balance", "0").ToString(), "n2");

                // An entry with no stored chart id gets -1, the same value ClearData uses.
                aChartOfAccount.SelectedValue = memdb.main.GetValue(pDataRow, "lst_coa_auto_id", -1);
            }
            else
            {
                ClearData();
            }
        }

        public void ClearData()
        {
            CurrentDataRow = null;

            aName.Text = "";
            aAccount.Text = "";
            aRemark.Text = "";
            aBalance.SetValue("0", "n2");

            // -1 is the value this form uses for "no chart chosen"; IsValid rejects the form when
            // SelectedValue comes back null.
            aChartOfAccount.SelectedValue = -1;
        }

        public bool IsValid()
        {
            bool _IsValid = true;

            // Checks stop at the first failure, so only one error message shows per save attempt,
            // with name checked before the chart.
            if (string.IsNullOrEmpty(aName.Text))
            {
                Common.ShowMessage("請輸入名稱！", IxraFen.General.Message.MessageType.Error);
                _IsValid = false;
            }
            else if (aChartOfAccount.SelectedValue == null)
            {
                Common.ShowMessage("請選擇會計科目！", IxraFen.General.Message.MessageType.Error);
                _IsValid = false;
            }


            return _IsValid;
        }

        public bool SaveData(ref long pNewAutoID)
        {
            string sql;
            long auto_id = -1;

            bool _OK = false;

            sql = "";

            // A new entry keeps -1, which selects the insert branch below.
            if (CurrentDataRow != null) auto_id = Convert.ToInt64(CurrentDataRow["_auto_id"]);

            if (auto_id == -1)
            {
                // Creates the Listings row with the name as both names and type 5; success means a
                // positive id, which then keys the ListingsBank row.
                auto_id = rental.Master.DB.Helper.AddListing(aName.Text, aName.Text, 0, 5);
                if (auto_id > 0) _OK = true;
            }
            else
            {
                // For an existing entry only the names are updated, and both name columns receive
                // the same text.
                sql = @"UPDATE [Listings]
                               SET [lst_name] = @1
                                  ,[lst_othername] = @1
                            WHERE _auto_id = @0";
            }

            // The update branch is the only one that sets sql, so this runs only for existing
            // entries.
            if (!string.IsNullOrEmpty(sql))
            {
                var _Command = new CommandInfo(sql, IxraFen.Database.CommandType.Text, auto_id == -1);
                _Command.AddParameter("@0", System.Data.DbType.Int64, auto_id);
                _Command.AddParameter("@1", System.Data.DbType.String, aName.Text);

                _OK = Common.DBController.Execute(_Command);
            }

            if (_OK)
            {
                // Removes any earlier bank row for this listing before inserting, so a listing
                // saved here ends with exactly one ListingsBank row; the insert runs only if this
                // delete reports success.
                _OK = Common.DBController.ExecuteQuery(string.Format("delete from ListingsBank where lst_auto_id = {0}", auto_id));

                if (_OK)
                {
                    sql = @"INSERT INTO [ListingsBank]
                                   ([lst_auto_id]
                                   ,[lst_bank_account]
                                   ,[lst_coa_auto_id]
                                   ,[lst_bank_remark]
                                   ,[lst_bank_balance])
                             VALUES
                                   (@1
                                   ,@2
                                   ,@3
                                   ,@4
                                   ,@5)";

                    var _Command = new CommandInfo(sql, IxraFen.Database.CommandType.Text, true);
                    _Command.AddParameter("@1", System.Data.DbType.Int64, auto_id);
                    _Command.AddParameter("@2", System.Data.DbType.String, aAccount.Text);
                    // The selected chart id, with -1 passed as the fallback argument.
                    _Command.AddParameter("@3", System.Data.DbType.Int64, Common.GetComboID(aChartOfAccount, -1));
                    _Command.AddParameter("@4", System.Data.DbType.String, aRemark.Text);
                    // The balance is stored as a decimal from the number input, not from its
                    // formatted text.
                    _Command.AddParameter("@5", System.Data.DbType.Decimal, aBalance.GetValue());

                    _OK = Common.DBController.Execute(_Command);
                }
            }

            return _OK;
        }

        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            grid _Grid = new grid();

            // The reload handler rebuilds the query and the table on every ReloadData, so edits
            // show up after each reload.
            _Grid.ReloadDataRequest += new EventHandler((object sender2, EventArgs e2) =>
            {
                // Left joins keep listings that have no bank row or no chart row; their joined
                // columns come back null.
                string sql = string.Format(@"select Listings.*
                                                , ListingsBank.lst_bank_account, ListingsBank.lst_bank_remark, ListingsBank.lst_coa_auto_id, ListingsBank.lst_bank_balance
                                                , ChartOfAccount.coa_name, ChartOfAccount.coa_othername, ChartOfAccount.coa_kind
                                                from Listings
                                                left join ListingsBank on ListingsBank.lst_auto_id = Listings._auto_id
                                                left join ChartOfAccount on ChartOfAccount._auto_id = ListingsBank.lst_coa_auto_id
                                                where lst_type = {0}
                                                order by lst_name", 5);

                DataTable _Table = Common.DBController.Fill(sql);
                _Table.Columns.Add("kindname", typeof(string));

                foreach (DataRow _Row in _Table.Rows)
                {
                    if (!_Row.IsNull("coa_kind"))
                    {
                        int _Kind = Convert.ToInt32(_Row["coa_kind"]);
                        // Casting to ChartOfAccountKind and calling ToString gives the member name
                        // for the stored number, or the digits themselves when no member has that
                        // value.
                        _Row["kindname"] = ((ChartOfAccountKind)_Kind).ToString();
                    }
                    else
                    {
                        _Row["kindname"] = "";
                    }
                }

                _Grid.SetDataTable(new DataView(_Table));

            });

            // Loads data before the columns are defined; the columns then bind by field name to
            // the table already set.
            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("名稱", "lst_name", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("戶口號碼", "lst_bank_account", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("會計科目", "coa_othername", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("類別名稱", "kindname", 100, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("備註", "lst_bank_remark", 300, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.EndAddColumn();

            _Grid.DataRowClicked += new EventHandler((object sender2, EventArgs e2) =>
            {
                // Clicking a row opens the editor only for users holding the edit key; otherwise
                // the click is ignored.
                if (!Common.CheckUserKey("acc-bank-edit")) return;

                if (_Grid.GetDataRow() != null)
                {
                    bool _OK = ShowEditForm(_Grid.GetDataRow());
                    if (_OK)
                    {
                        _Grid.ReloadData();
                    }
                }
            });

            using (var _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 960;
                _ListForm.Height = 600;
                _ListForm.Text = ((button)sender).Caption;

                // Add, edit and delete buttons are enabled according to the matching user keys,
                // while print and help are always enabled and have no handler.
                _ListForm.AddButton("加入", "add", Keys.F2, true, OnAdd, null, Common.CheckUserKey("acc-bank-add"), "");
                _ListForm.AddButton("更改", "edit", Keys.F3, true, OnEdit, null, Common.CheckUserKey("acc-bank-edit"), "");
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, OnDelete, null, Common.CheckUserKey("acc-bank-delete"), "");
                _ListForm.AddButton("列印", "print", Keys.F11, true, null, null, true, "");
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true, "");
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (object sender2, ButtonClickArgs e2) =>
                    {
                        _ListForm.Close();
                    }, null, true, "");

                _ListForm.RefreshButton();
                _ListForm.AddContent(_Grid, false);

                // Modal, so the grid and its handlers live only until this dialog closes and is
                // disposed.
                _ListForm.ShowDialog();
            }
        }

        public static void OnEdit(object sender, ButtonClickArgs e)
        {
            // The handlers get the grid back through e.ContentControl, the control the list form
            // was given with AddContent.
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                DataRow _SelectedRow = _Grid.GetDataRow();
                if (_SelectedRow != null)
                {
                    bool _OK = ShowEditForm(_SelectedRow);
                    if (_OK) _Grid.ReloadData();
                }
            }
        }

        public static void OnAdd(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                bool _OK = ShowEditForm(null);
                if (_OK) _Grid.ReloadData();
            }
        }

        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                DataRow _SelectedRow = _Grid.GetDataRow();
                if (_SelectedRow != null)
                {
                    long _LstAutoID = Convert.ToInt64(_SelectedRow["_auto_id"]);

                    // Hands DeleteRecord three count queries on tables whose bank columns hold
                    // this listing's id; the grid reloads only when it reports success.
                    bool _OK = Common.DeleteRecord("Listings", _LstAutoID, new string[] {
                    string.Format("select count(*) from FlatPayment where flp_bank_auto_id = {0}", _LstAutoID)
                    , string.Format("select count(*) from PaymentLot where plot_bank_auto_id = {0}", _LstAutoID)
                    , string.Format("select count(*) from FlatMortgage where mor_bank_auto_id = {0}", _LstAutoID)
                });

                    if (_OK)
                    {
                        _Grid.ReloadData();
                    }

                }
            }
        }

        public static bool ShowEditForm(DataRow pDataRow)
        {
            bool _This_result = false;
            // A new control each time; a null row leaves it in the cleared state the constructor
            // sets up, which SaveData treats as an insert.
            BankEdit _UserControl = new BankEdit();
            if (pDataRow != null) _UserControl.LoadData(pDataRow);

            using (var _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                _ListForm.Text = "銀行/現金資料";

                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true, "");
                _ListForm.AddButton("儲存", "save", Keys.F4, false, OnSaveData, null, true, "");
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, (object sender2, ButtonClickArgs e2) =>
                    {
                        _ListForm.Close();
                    }, null, true, "");

                _ListForm.RefreshButton();
                _ListForm.AddContent(_UserControl, true);

                // Only OnSaveData sets DialogResult OK, so closing or cancelling returns false and
                // callers skip the reload.
                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    _This_result = true;
                }
            }

            return _This_result;
        }

        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            BankEdit _UserControl = e.ContentControl as BankEdit;

            if (_UserControl != null)
            {
                if (_UserControl.IsValid())
                {
                    long auto_id = -1;

                    // The id argument is a required ref slot; its value is not used after the
                    // call.
                    bool _OK = _UserControl.SaveData(ref auto_id);

                    if (_OK)
                    {
                        // Setting DialogResult on the main form closes the modal dialog with OK,
                        // which ShowEditForm reports as success.
                        e.MainForm.DialogResult = DialogResult.OK;
                    }

                }
            }
        }

    }
}
