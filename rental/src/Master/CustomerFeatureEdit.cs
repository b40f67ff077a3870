using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IxraFen.Database;
using memdb;
using memdb.controls;

namespace rental.Master
{
    /// <summary>
    /// Customer features (CustomerFeature): the tags the customer editor offers, each in a group
    /// (Listings of type FeatureGroup) and ordered by fea_index.
    /// </summary>
    public partial class CustomerFeatureEdit : UserControl
    {
        /// <summary>
        /// Null means the form holds a new feature.
        /// </summary>
        public DataRow CurrentDataRow = null;

        public CustomerFeatureEdit()
        {
            InitializeComponent();
            // Groups load in the constructor, so LoadData can set SelectedValue against a filled
            // list.
            LoadGroup();
        }

        public void LoadGroup()
        {
            aGroup.Caption = "特徵組別";
            aGroup.Type = ListingType.FeatureGroup;
            aGroup.CheckSql = "select * from CustomerFeature where fea_group_auto_id = {0}";
            aGroup.LoadData();
        }

        public void LoadData(DataRow pDataRow)
        {
            CurrentDataRow = pDataRow;
            if (pDataRow != null)
            {
                aName.Text = pDataRow["fea_name"].ToString();
                // -1 is the fallback when the row has no group.
                aGroup.SelectedValue = memdb.main.GetValue(pDataRow, "fea_group_auto_id", -1);
                // fea_index shows as a whole number, and a missing value shows 0.
                aIndex.SetValue(memdb.main.GetValue(pDataRow, "fea_index", 0).ToString(), "n0");
            }
            else
            {
                ClearData();
            }
        }

        public void ClearData()
        {
            // Dropping the row makes the next save an insert.
            CurrentDataRow = null;
            aName.Text = "";
            aGroup.SelectedValue = -1;
            aIndex.SetValue("0", "n0");
        }

        /// <summary>
        /// The name is required and must be unused: the customer editor matches features by name.
        /// </summary>
        public bool IsValid()
        {
            bool _Result = true;
            if (string.IsNullOrEmpty(aName.Text.Trim()))
            {
                Common.ShowMessage("請輸入名稱！", IxraFen.General.Message.MessageType.Error);
                _Result = false;
            }
            else
            {
                // A new feature passes -1. An existing one skips its own row, so saving under its
                // current name passes the check.
                long _AutoID = (CurrentDataRow == null) ? -1 : Convert.ToInt64(CurrentDataRow["_auto_id"]);
                CommandInfo _Check = new CommandInfo("select _auto_id from CustomerFeature where fea_name = @1 and _auto_id <> @0", IxraFen.Database.CommandType.DataTable, false);
                _Check.AddParameter("@0", DbType.Int64, _AutoID);
                // The name is trimmed just as the saved name is, so " A" and "A" count as the
                // same.
                _Check.AddParameter("@1", DbType.String, aName.Text.Trim());
                Common.DBController.Execute(_Check);
                if (_Check.ResultDataTable != null && _Check.ResultDataTable.Rows.Count > 0)
                {
                    Common.ShowMessage("特徵名稱已存在！", IxraFen.General.Message.MessageType.Error);
                    _Result = false;
                }
            }
            return _Result;
        }

        public bool SaveData(ref long pNewAutoID)
        {
            long _AutoID = -1;
            string _Sql = "";
            if (CurrentDataRow != null) _AutoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);
            // -1 means insert, and an inserted feature is always saved enabled.
            if (_AutoID == -1)
            {
                _Sql = @"INSERT INTO [CustomerFeature]
                               ([fea_name]
                               ,[fea_group_auto_id]
                               ,[fea_index]
                               ,[fea_stroke]
                               ,[fea_enabled])
                         VALUES
                               (@1
                               ,@2
                               ,@3
                               ,@4
                               ,1)";
            }
            else
            {
                // fea_enabled is left alone; only the listing's toggle changes it.
                _Sql = @"UPDATE [CustomerFeature]
                            SET [fea_name] = @1
                               ,[fea_group_auto_id] = @2
                               ,[fea_index] = @3
                               ,[fea_stroke] = @4
                            WHERE _auto_id = @0";
            }
            // This is the same trimmed text that IsValid checked. It must not be empty, because
            // First() below throws on an empty string.
            string _Name = aName.Text.Trim();
            // The last flag is true only for the insert, whose new id is read from ResultAutoID
            // below.
            CommandInfo _Command = new CommandInfo(_Sql, IxraFen.Database.CommandType.Text, _AutoID == -1);
            // @0 is bound for the insert too, although that SQL doesn't use it.
            _Command.AddParameter("@0", DbType.Int64, _AutoID);
            _Command.AddParameter("@1", DbType.String, _Name);
            // -1 when no group is chosen.
            _Command.AddParameter("@2", DbType.Int64, Common.GetComboID(aGroup, -1));
            _Command.AddParameter("@3", DbType.Int32, Convert.ToInt32(aIndex.GetValue()));
            // Stroke count of the first character, as the feature picker filters and sorts by it.
            _Command.AddParameter("@4", DbType.Int32, _Name.First().TraditionalChineseStroke());
            bool _Result = Common.DBController.Execute(_Command);
            if (_Result)
            {
                // An update hands back the row's own id.
                if (_AutoID == -1) pNewAutoID = _Command.ResultAutoID;
                else pNewAutoID = _AutoID;
            }
            return _Result;
        }

        #region Listing
        /// <summary>
        /// Every reload runs a fresh query, so the status column is added again to each new table.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            grid _Grid = new grid();
            _Grid.ReloadDataRequest += delegate (object sender2, EventArgs e2) {
                // Rows are sorted by group name, then fea_index, then stroke count and name for
                // ties. Through the left join, features without a group still appear with no group
                // name.
                DataTable _Table = Common.DBController.Fill(@"select CustomerFeature.*, Listings.lst_name from CustomerFeature
                                                                left join Listings on Listings._auto_id = CustomerFeature.fea_group_auto_id
                                                                order by lst_name, fea_index, fea_stroke, fea_name");
                // A fea_enabled of 1 shows 可用; any other value shows 停用.
                _Table.Columns.Add("status", typeof(string));
                _Table.Columns["status"].Expression = "iif(fea_enabled=1,'可用','停用')";
                _Grid.SetDataTable(new DataView(_Table));
            };
            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("名稱", "fea_name", 200, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("組別", "lst_name", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("排序", "fea_index", 80, typeof(int), DataGridViewContentAlignment.MiddleRight, "");
            _Grid.AddColumn("筆劃", "fea_stroke", 80, typeof(int), DataGridViewContentAlignment.MiddleRight, "");
            _Grid.AddColumn("狀態", "status", 60, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.EndAddColumn();
            _Grid.DataRowClicked += delegate (object sender2, EventArgs e2) {
                // Without the cust-feature-edit key a row click does nothing.
                if (Common.CheckUserKey("cust-feature-edit") && _Grid.GetDataRow() != null)
                {
                    if (ShowEditForm(_Grid.GetDataRow())) _Grid.ReloadData();
                }
            };
            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 800;
                _ListForm.Height = 600;
                _ListForm.Text = ((button)sender).Caption;
                // Each button gets its own permission key, and 停用/可用 uses the edit key.
                _ListForm.AddButton("加入", "add", Keys.F2, true, new EventHandler<ButtonClickArgs>(CustomerFeatureEdit.OnAdd), null, Common.CheckUserKey("cust-feature-add"), "");
                _ListForm.AddButton("更改", "edit", Keys.F3, true, new EventHandler<ButtonClickArgs>(CustomerFeatureEdit.OnEdit), null, Common.CheckUserKey("cust-feature-edit"), "");
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, new EventHandler<ButtonClickArgs>(CustomerFeatureEdit.OnDelete), null, Common.CheckUserKey("cust-feature-delete"), "");
                _ListForm.AddButton("停用/可用", "edit", Keys.F5, true, delegate (object sender2, ButtonClickArgs e2) {
                    DataRow _Row = _Grid.GetDataRow();
                    if (_Row != null)
                    {
                        // Any value other than 1 counts as disabled.
                        int _Enabled = Convert.ToInt32(memdb.main.GetValue(_Row, "fea_enabled", 0)) == 1 ? 0 : 1;
                        CommandInfo _Toggle = new CommandInfo("update CustomerFeature set fea_enabled = @1 where _auto_id = @0", IxraFen.Database.CommandType.Text, false);
                        _Toggle.AddParameter("@0", DbType.Int64, Convert.ToInt64(_Row["_auto_id"]));
                        _Toggle.AddParameter("@1", DbType.Int32, _Enabled);
                        // The grid reloads only when the update succeeds.
                        if (Common.DBController.Execute(_Toggle))
                        {
                            Common.ShowMessage("狀態已經更改。", IxraFen.General.Message.MessageType.OK);
                            _Grid.ReloadData();
                        }
                    }
                }, null, Common.CheckUserKey("cust-feature-edit"), "");
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true, "");
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, delegate (object sender2, ButtonClickArgs e2) {
                    _ListForm.Close();
                }, null, true, "");
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Grid, false);
                _ListForm.ShowDialog();
            }
        }

        public static void OnAdd(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null && ShowEditForm(null)) _Grid.ReloadData();
        }

        public static void OnEdit(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null && _Grid.GetDataRow() != null)
            {
                if (ShowEditForm(_Grid.GetDataRow())) _Grid.ReloadData();
            }
        }

        /// <summary>
        /// Customers keep their features as text (cus_othername), so a deleted feature stays on
        /// the customers that have it.
        /// </summary>
        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null && _Grid.GetDataRow() != null)
            {
                // Unlike the customer delete, no check queries are passed here.
                if (Common.DeleteRecord("CustomerFeature", Convert.ToInt64(_Grid.GetDataRow()["_auto_id"]))) _Grid.ReloadData();
            }
        }
        #endregion

        #region Editor window
        /// <summary>
        /// Returns true only when a save succeeded.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow)
        {
            bool _Result = false;
            CustomerFeatureEdit _Page = new CustomerFeatureEdit();
            _Page.LoadData(pDataRow);
            using (editform _Form = new editform())
            {
                _Form.ButtonPanelDockStyle = DockStyle.Bottom;
                _Form.Text = "特徵";
                _Form.AddButton("說明", "help", Keys.F1, true, null, null, true, "");
                _Form.AddButton("儲存", "save", Keys.F4, false, new EventHandler<ButtonClickArgs>(CustomerFeatureEdit.OnSaveData), null, true, "");
                _Form.AddButton("關閉", "cancel", Keys.F12, false, delegate (object sender2, ButtonClickArgs e2) {
                    _Form.Close();
                }, null, true, "");
                _Form.RefreshButton();
                _Form.AddContent(_Page, true);
                if (_Form.ShowDialog() == DialogResult.OK) _Result = true;
            }
            return _Result;
        }

        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            CustomerFeatureEdit _Page = e.ContentControl as CustomerFeatureEdit;
            if (_Page != null && _Page.IsValid())
            {
                long _NewAutoID = -1;
                // On an invalid or failed save the dialog stays open.
                if (_Page.SaveData(ref _NewAutoID)) e.MainForm.DialogResult = DialogResult.OK;
            }
        }
        #endregion
    }
}
