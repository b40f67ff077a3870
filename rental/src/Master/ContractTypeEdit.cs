/*
 * Edits rows of the ContractType table through a user control with name, remark, a hidden code and
 * optional text and background colours. It also has static handlers that build a listing dialog
 * and an edit dialog around the control. The listing's buttons call OnAdd, OnEdit and OnDelete,
 * and OnAdd and OnEdit open ShowEditForm with the selected row or with null. The edit dialog's
 * save button runs OnSaveData, which calls IsValid and then SaveData, and sets the dialog result
 * to OK so the grid reloads. Colours are stored as signed ARGB integers, and NULL means no colour.
 */
using memdb;
using memdb.controls;
using IxraFen.Database;
using System;
using System.Data;
using System.Windows.Forms;
using rental.Properties;
using DevExpress.XtraEditors;

namespace rental.Master
{
    public partial class ContractTypeEdit : UserControl
    {
        /// <summary>
        /// Row being edited; while it is null, the next SaveData inserts instead of updating.
        /// LoadData sets it and ClearData resets it.
        /// </summary>
        public DataRow CurrentDataRow = null;

        public ContractTypeEdit()
        {
            InitializeComponent();
            // Empty is the no-colour marker, and SaveData turns it into a database NULL.
            aForeColor.Color = System.Drawing.Color.Empty;
            aBackColor.Color = System.Drawing.Color.Empty;
        }

        public void LoadData(DataRow pDataRow)
        {
            CurrentDataRow = pDataRow;

            if (pDataRow != null)
            {
                aCode.Text = pDataRow["cot_code"].ToString();
                aName.Text = pDataRow["cot_name"].ToString();
                aRemark.Text = pDataRow["cot_remark"].ToString();
                // A NULL colour column maps back to Empty. Otherwise the stored ARGB integer is
                // rebuilt, so -65536 becomes opaque red through FromArgb.
                if (!pDataRow.IsNull("cot_forecolor"))
                {
                    int c = Convert.ToInt32(pDataRow["cot_forecolor"]);
                    aForeColor.Color = System.Drawing.Color.FromArgb(c);
                }
                else
                {
                    aForeColor.Color = System.Drawing.Color.Empty;
                }
                if (!pDataRow.IsNull("cot_backcolor"))
                {
                    int c = Convert.ToInt32(pDataRow["cot_backcolor"]);
                    aBackColor.Color = System.Drawing.Color.FromArgb(c);
                }
                else
                {
                    aBackColor.Color = System.Drawing.Color.Empty;
                }
            } else
            {
                // A null row resets every field and CurrentDataRow, so the control is ready for an
                // insert.
                ClearData();
            }
        }

        public void ClearData()
        {
            CurrentDataRow = null;

            aCode.Text = "";
            aName.Text = "";
            aRemark.Text = "";
            aForeColor.Color = System.Drawing.Color.Empty;
            aBackColor.Color = System.Drawing.Color.Empty;
        }

        public bool IsValid()
        {
            bool result = true;

            // Only the name is required. An empty string fails, but a name made only of spaces
            // passes because IsNullOrEmpty does not trim. A failure shows a warning before
            // returning false.
            if (string.IsNullOrEmpty(aName.Text))
            {
                Common.ShowMessage("請輸入名稱！", IxraFen.General.Message.MessageType.WARNING);
                result = false;
            }

            return result;
        }

        public bool SaveData(ref long pNewAutoID)
        {
            // -1 means there is no existing record and selects the INSERT branch. With a loaded
            // row whose _auto_id is 42, the UPDATE targets _auto_id = 42 instead.
            long result = -1;
            bool ok = false;
            string SQL = "";

            if (CurrentDataRow != null)
                result = Convert.ToInt64(CurrentDataRow["_auto_id"]);

            if (result == -1)
            { // insert

                SQL = @"INSERT INTO [ContractType]
                               ([cot_code]
                               ,[cot_name]
                               ,[cot_remark]
                               ,[cot_forecolor]
                               ,[cot_backcolor]
                               ,[cot_enabled])
                         VALUES
                               (@1
                               ,@2
                               ,@3
                               ,@4
                               ,@5
                               ,@6)";
            }
            else
            { // update

                // The update leaves cot_enabled unchanged; only the listing's enable/disable
                // button changes that flag.
                SQL = @"UPDATE [ContractType]
                            SET [cot_code] = @1
                                ,[cot_name] = @2
                                ,[cot_remark] = @3
                                ,[cot_forecolor] = @4
                                ,[cot_backcolor] = @5
                            WHERE _auto_id = @0";
            }

            // The third argument is true only for inserts.
            var _CommandInfo = new CommandInfo(SQL, IxraFen.Database.CommandType.Text, (result == -1));
            // @0 is added for both statements, but the INSERT text does not refer to it.
            _CommandInfo.AddParameter("@0", System.Data.DbType.Int64, (long)result);
            _CommandInfo.AddParameter("@1", System.Data.DbType.String, aCode.Text);
            _CommandInfo.AddParameter("@2", System.Data.DbType.String, aName.Text);
            _CommandInfo.AddParameter("@3", System.Data.DbType.String, aRemark.Text);
            // An Empty colour is written as NULL, and any other colour is written through ToArgb.
            // Opaque red becomes -65536, the value LoadData turns back into red.
            if (aForeColor.Color == System.Drawing.Color.Empty)
                _CommandInfo.AddParameter("@4", System.Data.DbType.Int32, DBNull.Value);
            else
                _CommandInfo.AddParameter("@4", System.Data.DbType.Int32, (int)aForeColor.Color.ToArgb());
            if (aBackColor.Color == System.Drawing.Color.Empty)
                _CommandInfo.AddParameter("@5", System.Data.DbType.Int32, DBNull.Value);
            else
                _CommandInfo.AddParameter("@5", System.Data.DbType.Int32, (int)aBackColor.Color.ToArgb());
            // New types are inserted with cot_enabled = 1, which the listing's status expression
            // shows as the enabled text.
            _CommandInfo.AddParameter("@6", System.Data.DbType.Int32, (int)1);
            
            ok = Common.DBController.Execute(_CommandInfo);

            if (ok)
            {
                // pNewAutoID keeps its incoming value when the command fails.
                pNewAutoID = _CommandInfo.ResultAutoID;
            }

            return ok;
        }

        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            // The reload handler refills the grid from the whole ContractType table, sorted by
            // code and then name. It adds a computed status column whose text depends on whether
            // cot_enabled equals 1, and every later ReloadData call reruns this query.
            grid _Grid = new grid();
            _Grid.ReloadDataRequest += (object sender2, EventArgs e2) =>
            {
                DataTable dt = Common.DBController.Fill(@"select * from ContractType
                                                                order by cot_code, cot_name");
                dt.Columns.Add("status", typeof(string));
                dt.Columns["status"].Expression = "iif(cot_enabled=1,'可用','停用')";
                _Grid.SetDataTable(new DataView(dt));
            };
            // Data is loaded before the columns are declared, and only the three columns added
            // here are listed.
            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("名稱", "cot_name", 150, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("備註", "cot_remark", 200, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.AddColumn("狀態", "status", 60, null, DataGridViewContentAlignment.MiddleLeft);
            _Grid.EndAddColumn();
            
            // Clicking a row opens the editor only if the user holds the edit permission key. The
            // grid reloads when the editor reports a save.
            _Grid.DataRowClicked += (object sender2, EventArgs e2) =>
            {
                if (!Common.CheckUserKey("contracttype-edit"))
                    return;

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
                // The dialog title comes from the caption of the button that raised the event, so
                // sender must be a memdb button.
                _ListForm.Text = ((button)sender).Caption;
                // The add, edit, delete and toggle buttons each receive the result of their own
                // permission-key check, while help and close receive true.
                _ListForm.AddButton("加入", "add", Keys.F2, true, OnAdd, null, Common.CheckUserKey("contracttype-add"));
                _ListForm.AddButton("更改", "edit", Keys.F3, true, OnEdit, null, Common.CheckUserKey("contracttype-edit"));
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, OnDelete, null, Common.CheckUserKey("contracttype-delete"));
                _ListForm.AddButton("停用/可用", "edit", Keys.F5, true, (object sender2, ButtonClickArgs e2) =>
                {
                    if (_Grid.GetDataRow() != null)
                    {
                        // The selected row's flag is flipped: 1 becomes 0, and any other value
                        // becomes 1. The grid reloads only when the update reports success.
                        long _auto_id = Convert.ToInt64(_Grid.GetDataRow()["_auto_id"]);
                        int enabled = Convert.ToInt32(_Grid.GetDataRow()["cot_enabled"]);
                        if (enabled == 1)
                            enabled = 0;
                        else
                            enabled = 1;
                        bool result = Common.DBController.ExecuteQuery($@"update ContractType set cot_enabled = {enabled} where _auto_id = {_auto_id}");
                        if (result)
                        {
                            Common.ShowMessage("狀態已經更改。");
                            _Grid.ReloadData();
                        }
                    }
                }, null, Common.CheckUserKey("contracttype-enabled"));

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
            // Nothing happens unless the event's content control is a grid with a selected row,
            // and the grid reloads only after a confirmed save.
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();

                if (_DataRow != null)
                {
                    bool ok = ShowEditForm(_DataRow);

                    if (ok)
                        _Grid.ReloadData();
                }
            }
        }

        public static void OnAdd(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                // Passing null opens the editor empty, so its SaveData inserts.
                bool ok = ShowEditForm(null);

                if (ok)
                    _Grid.ReloadData();
            }
        }

        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();

                if (_DataRow != null)
                {
                    // Common.DeleteRecord receives the table name and the id, plus a query
                    // counting Flat rows whose flat_cot_auto_id points at this record. The grid
                    // reloads only when that call returns true.
                    var _auto_id = Convert.ToInt64(_DataRow["_auto_id"]);
                    if (Common.DeleteRecord("ContractType", _auto_id, 
                        $@"select count(*) from Flat where flat_cot_auto_id = {_auto_id}"))
                    {
                        _Grid.ReloadData();
                    }
                }
            }
        }

        public static bool ShowEditForm(DataRow pDataRow)
        {
            bool result = false;
            // A new control starts with empty fields, so LoadData is needed only for an existing
            // row.
            ContractTypeEdit editcontrol = new ContractTypeEdit();
            if (pDataRow != null)
                editcontrol.LoadData(pDataRow);

            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                _ListForm.Text = "合約類別";
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true);
                _ListForm.AddButton("儲存", "save", Keys.F4, false, OnSaveData, null, true);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, (object sender, ButtonClickArgs e) =>
                { _ListForm.Close(); }, null, true);
                _ListForm.RefreshButton();
                _ListForm.AddContent(editcontrol, true);

                // The result is true only when the dialog ends with OK, which OnSaveData sets
                // after a successful save. Closing the dialog any other way returns false.
                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                }
            }

            return result;
        }

        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            ContractTypeEdit _ContractTypeEdit = e.ContentControl as ContractTypeEdit;

            if (_ContractTypeEdit != null)
            {
                if (_ContractTypeEdit.IsValid())
                {
                    // The new id is not used here; success is reported only through the dialog
                    // result.
                    long newAutoID = -1;
                    if (_ContractTypeEdit.SaveData(ref newAutoID))
                    {
                        // Setting DialogResult on the hosting modal form ends its ShowDialog call
                        // in ShowEditForm with OK.
                        e.MainForm.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        private void aForeColorEnabled_CheckedChanged(object sender, EventArgs e)
        {
            RefreshColor();
        }

        private void aBackColorEnabled_CheckedChanged(object sender, EventArgs e)
        {
            RefreshColor();
        }
        /// <summary>
        /// Each colour picker is enabled only while its checkbox is ticked, and both checkbox
        /// handlers call this.
        /// </summary>
        public void RefreshColor()
        {
            aForeColor.Enabled = aForeColorEnabled.Checked;
            aBackColor.Enabled = aBackColorEnabled.Checked;
        }
    }
}
