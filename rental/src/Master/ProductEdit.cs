/*
 * Edits rows of the Product table and shows them in a modal list dialog. OnShowListing fills a
 * grid from the table and wires buttons to OnAdd, OnEdit, OnDelete and an enable toggle. Add and
 * edit go through ShowEditForm, which hosts a new ProductEdit in a second dialog whose save button
 * runs OnSaveData. OnSaveData calls IsValid and then SaveData, and only a successful save makes
 * ShowEditForm return true, which is what triggers a grid reload. CurrentDataRow, set by LoadData
 * or cleared by ClearData, decides whether SaveData updates that row or inserts a new one.
 */
namespace rental.Master
{
    using memdb;
    using memdb.controls;
    using IxraFen.Database;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The control only holds field values for one product. The static methods below build the
    /// dialogs around it, so a caller normally goes through ShowEditForm rather than placing the
    /// control itself.
    /// </summary>
    public class ProductEdit : UserControl
    {
        private Label label9;
        /// <summary>
        /// Holds pro_price. It is one of the four inputs the designer leaves visible, together with
        /// aName, aCode and aRemark.
        /// </summary>
        private numberinput aFixAmount;
        private TextBox aRemark;
        private Label label1;
        /// <summary>
        /// Bound to the id/label table from LoadPercentType. The designer hides it, so its
        /// selection comes only from LoadData or ClearData, never from the user.
        /// </summary>
        private ComboBox aPercentKind;
        private TextBox aName;
        private TextBox aCode;
        private Label label4;
        private Label label3;
        private Label label2;
        /// <summary>
        /// aPercent, aMinAmount, aMaxAmount and aTimes are hidden in the designer as well. They
        /// round-trip whatever LoadData put in them, or the ClearData and designer defaults for a
        /// new item.
        /// </summary>
        private numberinput aPercent;
        private Label label5;
        private numberinput aMinAmount;
        private numberinput aMaxAmount;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label10;
        private numberinput aTimes;
        /// <summary>
        /// Null means the form holds a new item.
        /// </summary>
        public DataRow CurrentDataRow = null;
        private IContainer components = null;

        public ProductEdit()
        {
            this.InitializeComponent();
            // The combo list must be filled before LoadData sets SelectedValue, or there is
            // nothing to match.
            this.LoadPercentType();
        }

        /// <summary>
        /// Builds a small in-memory table rather than reading one from the database, so the three
        /// kinds exist even when the Product table is empty. Calling it again replaces the combo's
        /// list and its selection.
        /// </summary>
        public void LoadPercentType()
        {
            DataTable table = new DataTable();
            table.Columns.Add("_auto_id", typeof(long));
            table.Columns.Add("name", typeof(string));
            // The first value is what gets stored in pro_percent_type, and the listing casts it
            // back to ProductPercentType. Keep each id paired with its label. The row order here
            // only sets the display order (0, 2, 1).
            table.Rows.Add(new object[] { 0, Common.GetProductPercentType(ProductPercentType.TotalAmount) });
            table.Rows.Add(new object[] { 2, Common.GetProductPercentType(ProductPercentType.OneMonthAmount) });
            table.Rows.Add(new object[] { 1, Common.GetProductPercentType(ProductPercentType.AllMonthAmount) });
            // Setting both members before DataSource means the combo binds once, already using the
            // id column as the value and the name column as the text.
            this.aPercentKind.ValueMember = "_auto_id";
            this.aPercentKind.DisplayMember = "name";
            this.aPercentKind.DataSource = table;
        }

        /// <summary>
        /// Copies one Product row into the controls. Numbers are passed as text together with a
        /// format, "n2" for amounts and "n0" for the times count. A DBNull text column turns into
        /// an empty string through ToString. A null row falls through to ClearData, so both paths
        /// leave CurrentDataRow matching what the form shows.
        /// </summary>
        public void LoadData(DataRow pDataRow)
        {
            this.CurrentDataRow = pDataRow;
            if (pDataRow != null)
            {
                this.aCode.Text = pDataRow["pro_code"].ToString();
                this.aName.Text = pDataRow["pro_name"].ToString();
                this.aRemark.Text = pDataRow["pro_remark"].ToString();
                this.aFixAmount.SetValue(pDataRow["pro_price"].ToString(), "n2");
                this.aPercent.SetValue(pDataRow["pro_percent"].ToString(), "n2");
                this.aMinAmount.SetValue(pDataRow["pro_percent_min"].ToString(), "n2");
                this.aMaxAmount.SetValue(pDataRow["pro_percent_max"].ToString(), "n2");
                this.aMaxAmount.SetValue(pDataRow["pro_percent_max"].ToString(), "n2");
                this.aTimes.SetValue(pDataRow["pro_percent_times"].ToString(), "n0");
                // A value that matches no id leaves the combo without a selection, and IsValid
                // then rejects the save.
                this.aPercentKind.SelectedValue = Convert.ToInt64(memdb.main.GetValue(pDataRow, "pro_percent_type", -1));
            }
            else
            {
                this.ClearData();
            }
        }

        /// <summary>
        /// Resets every input to its empty-item value. Text boxes become empty, the amounts become
        /// 0, and aTimes becomes 1.
        /// </summary>
        public void ClearData()
        {
            // Clearing the row makes the next SaveData insert a new item instead of updating the
            // old one.
            this.CurrentDataRow = null;
            this.aCode.Text = "";
            this.aName.Text = "";
            this.aRemark.Text = "";
            this.aFixAmount.SetValue("0", "n2");
            this.aPercent.SetValue("0", "n2");
            this.aMinAmount.SetValue("0", "n2");
            this.aMaxAmount.SetValue("0", "n2");
            // aTimes defaults to 1 so that a cleared form still passes the greater-than-zero check
            // in IsValid.
            this.aTimes.SetValue("1", "n0");
            // -1 is not among the ids 0, 1 and 2, so this cannot leave a real kind selected.
            this.aPercentKind.SelectedValue = -1;
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, so only one message is shown. The
        /// text checks reject only empty strings, and aTimes must be greater than zero.
        /// </summary>
        public bool IsValid()
        {
            // flag starts true and each failing branch sets it to false, so a false return always
            // comes with exactly one message shown.
            bool flag = true;
            if (string.IsNullOrEmpty(this.aCode.Text))
            {
                Common.ShowMessage("請輸入編號！", IxraFen.General.Message.MessageType.Error);
                flag = false;
            }
            else if (string.IsNullOrEmpty(this.aName.Text))
            {
                Common.ShowMessage("請輸入名稱！", IxraFen.General.Message.MessageType.Error);
                flag = false;
            }
            else if (this.aPercentKind.SelectedValue == null)
            {
                Common.ShowMessage("請選擇類別！", IxraFen.General.Message.MessageType.Error);
                flag = false;
            }
            else if (this.aTimes.GetValue() <= 0M)
            {
                Common.ShowMessage("比例類別次數不能少於 0 ！", IxraFen.General.Message.MessageType.Error);
                flag = false;
            }
            return flag;
        }

        public bool SaveData(ref long pNewAutoID)
        {
            long save_id = -1L;
            bool success = false;
            string query = "";
            if (this.CurrentDataRow != null)
            {
                // A null CurrentDataRow leaves save_id at -1, and -1 is what chooses INSERT over
                // UPDATE, so a loaded row's _auto_id decides which statement runs.
                save_id = Convert.ToInt64(this.CurrentDataRow["_auto_id"]);
            }
            if (save_id == -1L)
            {
                // pro_autorefresh is @9 and pro_enabled is @10. The values added further down
                // depend on this position.
                query = "INSERT INTO [Product]\r\n                               ([pro_code]\r\n                               ,[pro_name]\r\n                               ,[pro_remark]\r\n                               ,[pro_price]\r\n                               ,[pro_percent]\r\n                               ,[pro_percent_type]\r\n                               ,[pro_percent_min]\r\n                               ,[pro_percent_max]\r\n                               ,[pro_autorefresh]\r\n                               ,[pro_enabled]\r\n                                ,[pro_percent_times])\r\n                         VALUES\r\n                               (@1\r\n                               ,@2\r\n                               ,@3\r\n                               ,@4\r\n                               ,@5\r\n                               ,@6\r\n                               ,@7\r\n                               ,@8\r\n                               ,@9\r\n                                ,@10\r\n                                ,@11)";
            }
            else
            {
                query = "UPDATE [Product]\r\n                            SET [pro_code] = @1\r\n                                ,[pro_name] = @2\r\n                                ,[pro_remark] = @3\r\n                                ,[pro_price] = @4\r\n                                ,[pro_percent] = @5\r\n                                ,[pro_percent_type] = @6\r\n                                ,[pro_percent_min] = @7\r\n                                ,[pro_percent_max] = @8\r\n                                ,[pro_autorefresh] = @9\r\n                                ,[pro_enabled] = @10\r\n                                ,[pro_percent_times] = @11\r\n                            WHERE _auto_id = @0";
            }
            // The flag is true only for an insert, the one case where ResultAutoID is read
            // afterwards.
            CommandInfo cmd = new CommandInfo(query, IxraFen.Database.CommandType.Text, save_id == -1L);
            // @0 is added for inserts too. The INSERT text does not refer to it.
            cmd.AddParameter("@0", DbType.Int64, save_id);
            // The designer sets aCode to CharacterCasing.Upper, so codes typed by the user are
            // stored in upper case.
            cmd.AddParameter("@1", DbType.String, this.aCode.Text);
            cmd.AddParameter("@2", DbType.String, this.aName.Text);
            cmd.AddParameter("@3", DbType.String, this.aRemark.Text);
            cmd.AddParameter("@4", DbType.Decimal, this.aFixAmount.GetValue());
            cmd.AddParameter("@5", DbType.Decimal, this.aPercent.GetValue());
            // A missing selection is written as -1, which matches none of the ids loaded by
            // LoadPercentType.
            if (this.aPercentKind.SelectedValue != null)
            {
                cmd.AddParameter("@6", DbType.Int32, Convert.ToInt64(this.aPercentKind.SelectedValue));
            }
            else
            {
                cmd.AddParameter("@6", DbType.Int32, -1);
            }
            cmd.AddParameter("@7", DbType.Decimal, this.aMinAmount.GetValue());
            cmd.AddParameter("@8", DbType.Decimal, this.aMaxAmount.GetValue());
            // pro_autorefresh is written as 0 on every insert and update, so any stored value is
            // overwritten on save.
            cmd.AddParameter("@9", DbType.Int32, 0);
            // Every save writes pro_enabled = 1, edits included, so saving a disabled item enables
            // it again. Only the toggle button in the listing writes 0.
            cmd.AddParameter("@10", DbType.Int32, 1);
            cmd.AddParameter("@11", DbType.Decimal, this.aTimes.GetValue());
            // Execute's boolean result is returned as it stands. No message is shown here when it
            // fails.
            success = Common.DBController.Execute(cmd);
            if (success)
            {
                // pNewAutoID is left untouched when the save fails.
                pNewAutoID = cmd.ResultAutoID;
            }
            return success;
        }

        /// <summary>
        /// Static so that it can be attached directly as a button handler. It builds the grid, its
        /// reload query and the list dialog, and only returns after the dialog closes.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            grid _Grid = new grid();
            // The handler is attached before the first ReloadData call below, so that call already
            // goes through this query. Every reload refetches the whole table.
            _Grid.ReloadDataRequest += delegate (object sender2, EventArgs e2) {
                // Rows come sorted by code and then name. A reload therefore resets the order to
                // this.
                DataTable reload_table = Common.DBController.Fill("select * from Product\r\n                                                                order by pro_code, pro_name");
                reload_table.Columns.Add("kindname", typeof(string));
                foreach (DataRow row in reload_table.Rows)
                {
                    // kindname is filled row by row in code because its text comes from
                    // Common.GetProductPercentType, which the query cannot produce.
                    int kind = Convert.ToInt32(row["pro_percent_type"]);
                    row["kindname"] = Common.GetProductPercentType((ProductPercentType) kind);
                }
                reload_table.Columns.Add("status", typeof(string));
                // An expression column follows pro_enabled, so only the value 1 shows as enabled.
                // Any other value shows as disabled.
                reload_table.Columns["status"].Expression = "iif(pro_enabled=1,'可用','停用')";
                // Each reload hands the grid a new DataView over a newly filled table, so rows
                // from earlier loads are not kept.
                _Grid.SetDataTable(new DataView(reload_table));
            };
            // Data is loaded before the columns are declared. The StartAddColumn and EndAddColumn
            // calls then bracket the column definitions.
            _Grid.ReloadData();
            _Grid.StartAddColumn();
            _Grid.AddColumn("編號", "pro_code", 80, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("名稱", "pro_name", 150, null, DataGridViewContentAlignment.MiddleLeft, "");
            // Only the price column is typed as decimal and shown with the "f2" format. The other
            // columns are shown as the values they hold.
            _Grid.AddColumn("金額", "pro_price", 100, typeof(decimal), DataGridViewContentAlignment.MiddleRight, "f2");
            _Grid.AddColumn("備註", "pro_remark", 200, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("狀態", "status", 60, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.EndAddColumn();
            _Grid.DataRowClicked += delegate (object sender2, EventArgs e2) {
                // A row click needs the same key as the edit button.
                if (Common.CheckUserKey("product-edit"))
                {
                    if (_Grid.GetDataRow() != null)
                    {
                        if (ShowEditForm(_Grid.GetDataRow()))
                        {
                            _Grid.ReloadData();
                        }
                    }
                }
            };
            // The using block disposes the dialog, and the grid it holds, once ShowDialog returns.
            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 960;
                _ListForm.Height = 600;
                // sender is cast to button for its caption, so this handler works only when a
                // button raises it.
                _ListForm.Text = ((button) sender).Caption;
                // The permission checks run once, when the list opens, and set whether each button
                // is enabled.
                _ListForm.AddButton("加入", "add", Keys.F2, true, new EventHandler<ButtonClickArgs>(ProductEdit.OnAdd), null, Common.CheckUserKey("product-add"), "");
                _ListForm.AddButton("更改", "edit", Keys.F3, true, new EventHandler<ButtonClickArgs>(ProductEdit.OnEdit), null, Common.CheckUserKey("product-edit"), "");
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, new EventHandler<ButtonClickArgs>(ProductEdit.OnDelete), null, Common.CheckUserKey("product-delete"), "");
                _ListForm.AddButton("停用/可用", "edit", Keys.F5, true, delegate (object sender2, ButtonClickArgs e2) {
                    if (_Grid.GetDataRow() != null)
                    {
                        // Both values are read from the grid's copy of the row. The toggle
                        // therefore flips the state as of the last reload, not as it is currently
                        // stored.
                        long _auto_id = Convert.ToInt64(_Grid.GetDataRow()["_auto_id"]);
                        int enabled = Convert.ToInt32(_Grid.GetDataRow()["pro_enabled"]);
                        // Any value other than 1 counts as disabled, so the toggle sets it to 1.
                        if (enabled == 1)
                        {
                            enabled = 0;
                        }
                        else
                        {
                            enabled = 1;
                        }
                        // The false flag marks the command as one that needs no new id back,
                        // unlike an insert in SaveData.
                        CommandInfo toggle_cmd = new CommandInfo("update Product set pro_enabled = @1 where _auto_id = @0", IxraFen.Database.CommandType.Text, false);
                        toggle_cmd.AddParameter("@0", DbType.Int64, _auto_id);
                        toggle_cmd.AddParameter("@1", DbType.Int32, enabled);
                        // On failure nothing is shown here and the grid is left as it was.
                        bool _OK = Common.DBController.Execute(toggle_cmd);
                        if (_OK)
                        {
                            Common.ShowMessage("狀態已經更改。", IxraFen.General.Message.MessageType.OK);
                            _Grid.ReloadData();
                        }
                    }
                }, null, Common.CheckUserKey("product-enabled"), "");
                // The help button has no handler attached.
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true, "");
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, delegate (object sender2, ButtonClickArgs e2) {
                    _ListForm.Close();
                }, null, true, "");
                // RefreshButton comes after all AddButton calls and before the content is added.
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Grid, false);
                // ShowDialog blocks until the close button or the window closes the list.
                _ListForm.ShowDialog();
            }
        }

        /// <summary>
        /// Does nothing unless the content is a grid with a selected row.
        /// </summary>
        public static void OnEdit(object sender, ButtonClickArgs e)
        {
            // The grid is taken from the button event's content control. Opening the edit form
            // from a dialog whose content is not a grid does nothing.
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                DataRow data_row = _Grid.GetDataRow();
                if (data_row != null)
                {
                    bool _OK = ShowEditForm(data_row);
                    if (_OK)
                    {
                        _Grid.ReloadData();
                    }
                }
            }
        }

        public static void OnAdd(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                // Passing null makes ShowEditForm skip LoadData. CurrentDataRow stays null and the
                // save becomes an INSERT.
                bool _OK = ShowEditForm(null);
                if (_OK)
                {
                    _Grid.ReloadData();
                }
            }
        }

        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            // Nothing is deleted when there is no grid or no selected row.
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                DataRow _row = _Grid.GetDataRow();
                if (_row != null)
                {
                    long _auto_id = Convert.ToInt64(_row["_auto_id"]);
                    // The query counts FlatExpense rows that reference this product. It is handed
                    // to DeleteRecord together with the id.
                    if (Common.DeleteRecord("Product", _auto_id, new string[] { string.Format("select count(*) from FlatExpense where exp_pro_auto_id = {0}", _auto_id) }))
                    {
                        // The grid reloads only when DeleteRecord reports true.
                        _Grid.ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK after a successful save. Closing it any
        /// other way returns false.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow)
        {
            // Each call creates a new ProductEdit, so no state carries over between edits.
            bool _Result = false;
            ProductEdit edit_page = new ProductEdit();
            if (pDataRow != null)
            {
                // For a new item LoadData is not called, so the fields keep their designer
                // defaults.
                edit_page.LoadData(pDataRow);
            }
            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                _ListForm.Text = "項目";
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null, true, "");
                // Saving is wired to OnSaveData. It gets the control through the event's content
                // control, which is the edit_page added below.
                _ListForm.AddButton("儲存", "save", Keys.F4, false, new EventHandler<ButtonClickArgs>(ProductEdit.OnSaveData), null, true, "");
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, delegate (object sender2, ButtonClickArgs e2) {
                    _ListForm.Close();
                }, null, true, "");
                _ListForm.RefreshButton();
                _ListForm.AddContent(edit_page, true);
                // Any result other than OK, including closing through the cancel button, leaves
                // _Result false.
                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    _Result = true;
                }
            }
            return _Result;
        }

        /// <summary>
        /// Runs for the save button in ShowEditForm. A failed check or a failed save leaves the
        /// dialog open, so the user can correct the fields and save again.
        /// </summary>
        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            // Does nothing if the form's content is not a ProductEdit.
            ProductEdit edit_page = e.ContentControl as ProductEdit;
            if (edit_page != null)
            {
                bool _OK;
                if (edit_page.IsValid())
                {
                    long new_id = -1L;
                    _OK = edit_page.SaveData(ref new_id);
                    if (_OK)
                    {
                        // This OK result is the only way ShowEditForm returns true and the list
                        // reloads. A failed check or save leaves the result unset.
                        e.MainForm.DialogResult = DialogResult.OK;
                    }
                }
            }
        }



        /// <summary>
        /// Releases components only when called from Dispose rather than from a finalizer. The base
        /// call then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. The percent-related inputs and their labels are created with
        /// Visible set to false, so the form shows only name, code, price and remark. SuspendLayout
        /// and ResumeLayout keep the layout from being recalculated after each property change.
        /// </summary>
        private void InitializeComponent()
        {
            this.label9 = new Label();
            this.aFixAmount = new numberinput();
            this.aRemark = new TextBox();
            this.label1 = new Label();
            this.aPercentKind = new ComboBox();
            this.aName = new TextBox();
            this.aCode = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.aPercent = new numberinput();
            this.label5 = new Label();
            this.aMinAmount = new numberinput();
            this.aMaxAmount = new numberinput();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label10 = new Label();
            this.aTimes = new numberinput();
            base.SuspendLayout();
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x1a, 0x35);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x2d, 20);
            this.label9.TabIndex = 0x3e;
            this.label9.Text = "金額:";
            this.aFixAmount.ImeMode = ImeMode.Disable;
            this.aFixAmount.Location = new Point(0x51, 50);
            this.aFixAmount.Name = "aFixAmount";
            this.aFixAmount.Size = new Size(90, 0x1c);
            this.aFixAmount.TabIndex = 2;
            this.aFixAmount.Text = "0";
            this.aFixAmount.TextAlign = HorizontalAlignment.Right;
            this.aRemark.Location = new Point(0x51, 0x54);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = ScrollBars.Both;
            this.aRemark.Size = new Size(0x19f, 0x74);
            this.aRemark.TabIndex = 3;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x1a, 0x57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2d, 20);
            this.label1.TabIndex = 0x3d;
            this.label1.Text = "備註:";
            this.aPercentKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.aPercentKind.FormattingEnabled = true;
            this.aPercentKind.Location = new Point(0x114, 0xd0);
            this.aPercentKind.Name = "aPercentKind";
            this.aPercentKind.Size = new Size(0x9e, 0x1c);
            this.aPercentKind.TabIndex = 4;
            this.aPercentKind.Visible = false;
            this.aName.Location = new Point(0x51, 0x10);
            this.aName.Name = "aName";
            this.aName.Size = new Size(220, 0x1c);
            this.aName.TabIndex = 0;
            this.aCode.CharacterCasing = CharacterCasing.Upper;
            this.aCode.Location = new Point(0x16a, 0x10);
            this.aCode.Name = "aCode";
            this.aCode.Size = new Size(0x86, 0x1c);
            this.aCode.TabIndex = 1;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0xc1, 0xd4);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4d, 20);
            this.label4.TabIndex = 0x3b;
            this.label4.Text = "比例類別:";
            this.label4.Visible = false;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x1a, 0x14);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x2d, 20);
            this.label3.TabIndex = 0x3c;
            this.label3.Text = "名稱:";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x133, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x2d, 20);
            this.label2.TabIndex = 0x3a;
            this.label2.Text = "編號:";
            this.aPercent.ImeMode = ImeMode.Disable;
            this.aPercent.Location = new Point(0x61, 0xd0);
            this.aPercent.Name = "aPercent";
            this.aPercent.Size = new Size(90, 0x1c);
            this.aPercent.TabIndex = 3;
            this.aPercent.Text = "0";
            this.aPercent.TextAlign = HorizontalAlignment.Right;
            this.aPercent.Visible = false;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x18, 0xd4);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x3f, 20);
            this.label5.TabIndex = 0x3e;
            this.label5.Text = "比例 %:";
            this.label5.Visible = false;
            this.aMinAmount.ImeMode = ImeMode.Disable;
            this.aMinAmount.Location = new Point(0x61, 0xf2);
            this.aMinAmount.Name = "aMinAmount";
            this.aMinAmount.Size = new Size(90, 0x1c);
            this.aMinAmount.TabIndex = 6;
            this.aMinAmount.Text = "0";
            this.aMinAmount.TextAlign = HorizontalAlignment.Right;
            this.aMinAmount.Visible = false;
            this.aMaxAmount.ImeMode = ImeMode.Disable;
            this.aMaxAmount.Location = new Point(0x114, 0xf2);
            this.aMaxAmount.Name = "aMaxAmount";
            this.aMaxAmount.Size = new Size(90, 0x1c);
            this.aMaxAmount.TabIndex = 7;
            this.aMaxAmount.Text = "0";
            this.aMaxAmount.TextAlign = HorizontalAlignment.Right;
            this.aMaxAmount.Visible = false;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 0xf6);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x4d, 20);
            this.label6.TabIndex = 0x3e;
            this.label6.Text = "最底金額:";
            this.label6.Visible = false;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0xc1, 0xf6);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x4d, 20);
            this.label7.TabIndex = 0x3e;
            this.label7.Text = "最高金額:";
            this.label7.Visible = false;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft JhengHei UI", 9f, FontStyle.Italic, GraphicsUnit.Point, 0x88);
            this.label8.ForeColor = Color.Red;
            this.label8.Location = new Point(0x174, 0xf9);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x4e, 15);
            this.label8.TabIndex = 0x3f;
            this.label8.Text = "** 0 為不設限";
            this.label8.Visible = false;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x1b8, 0xd4);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x11, 20);
            this.label10.TabIndex = 0x41;
            this.label10.Text = "x";
            this.label10.Visible = false;
            this.aTimes.ImeMode = ImeMode.Disable;
            this.aTimes.Location = new Point(0x1cf, 0xd0);
            this.aTimes.Name = "aTimes";
            this.aTimes.Size = new Size(0x31, 0x1c);
            this.aTimes.TabIndex = 5;
            this.aTimes.Text = "1";
            this.aTimes.TextAlign = HorizontalAlignment.Right;
            this.aTimes.Visible = false;
            base.AutoScaleDimensions = new SizeF(10f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label10);
            base.Controls.Add(this.aTimes);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.aMaxAmount);
            base.Controls.Add(this.aMinAmount);
            base.Controls.Add(this.aPercent);
            base.Controls.Add(this.aFixAmount);
            base.Controls.Add(this.aRemark);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.aPercentKind);
            base.Controls.Add(this.aName);
            base.Controls.Add(this.aCode);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            this.Font = new Font("Microsoft JhengHei UI", 12f);
            this.Margin = new Padding(5);
            this.Name = "ProductEdit";
            base.Size = new Size(0x215, 0x113);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
