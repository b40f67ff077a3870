/*
 * Provides a form for editing one expiry record (name, text and background colour, a day count, a
 * remark), along with static handlers that run the listing and edit dialogs around it.
 * OnShowListing fills a grid from the Expiry table and hosts it in a modal dialog. Its add and
 * edit paths call ShowEditForm, which hosts a new ExpiryEdit in a second dialog. That dialog's
 * save button runs OnSaveData, which runs IsValid and then SaveData. CurrentDataRow is the shared
 * state that decides between insert and update. The grid reloads only when the edit dialog reports
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data;
using System.Windows.Forms;
using memdb.controls;

namespace rental.Master
{
    /// <summary>
    /// Each ShowEditForm call creates a fresh instance. The static handlers get it back through
    /// ButtonClickArgs.ContentControl, because the dialog adds it as its content.
    /// </summary>
    public class ExpiryEdit : UserControl
    {
        private DevExpress.XtraEditors.ColorPickEdit aBackColor;
        private DevExpress.XtraEditors.ColorPickEdit aForeColor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private rental.General.PresetColorControl aPresetColorControl;
        private System.Windows.Forms.TextBox aName;
        private System.Windows.Forms.Label aCodeCaption;
        private memdb.controls.numberinput aDays;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Label label29;

        bool _Loading = false;
        /// <summary>
        /// A non-null row turns SaveData into an update keyed by the row's _auto_id. LoadData sets
        /// it from its argument, and ClearData resets it to null.
        /// </summary>
        public DataRow CurrentDataRow = null;

        private System.ComponentModel.IContainer components = null;

        public ExpiryEdit()
        {
            InitializeComponent();
            // These defaults match ClearData, so keep the two in step.
            aForeColor.Color = System.Drawing.Color.White;
            aBackColor.Color = System.Drawing.Color.RoyalBlue;
        }

        /// <summary>
        /// Passing null delegates to ClearData, so both paths end with every field filled.
        /// </summary>
        public void LoadData(DataRow pDataRow)
        {
            _Loading = true;
            CurrentDataRow = pDataRow;
            if (pDataRow != null)
            {
                aName.Text = pDataRow["exy_name"].ToString();
                aRemark.Text = pDataRow["exy_remark"].ToString();
                // Convert.ToInt32 throws on DBNull, so exy_days and both colour columns must hold
                // values. Text columns become empty strings through DBNull's ToString.
                aDays.Text = Convert.ToInt32(pDataRow["exy_days"]).ToString("f0");
                // FromArgb rebuilds the colour from the packed int, including alpha, so a colour
                // saved by SaveData comes back unchanged.
                aForeColor.Color = System.Drawing.Color.FromArgb(Convert.ToInt32(pDataRow["exy_forecolor"]));
                aBackColor.Color = System.Drawing.Color.FromArgb(Convert.ToInt32(pDataRow["exy_backcolor"]));
            }
            else
            {
                ClearData();
            }
            _Loading = false;
        }

        public void ClearData()
        {
            // Clearing the row makes the next save an insert.
            CurrentDataRow = null;
            aName.Text = "";
            aRemark.Text = "";
            aDays.Text = "0";
            aForeColor.Color = System.Drawing.Color.White;
            aBackColor.Color = System.Drawing.Color.RoyalBlue;
        }

        /// <summary>
        /// Only the name is checked. Days, colours and remark are saved as they are. On failure the
        /// user sees an error message and false is returned.
        /// </summary>
        public bool IsValid()
        {
            bool result = true;
            // A name made only of spaces passes this check.
            if (String.IsNullOrEmpty(aName.Text))
            {
                
                Common.ShowMessage("請輸入名稱！", IxraFen.General.Message.MessageType.Error);
                result = false;
            }

           
            return result;
        }

        /// <summary>
        /// Returns the database layer's success flag. OnSaveData uses this flag to decide whether
        /// to close the dialog. CurrentDataRow is left as it was.
        /// </summary>
        public bool SaveData()
        {
            long id = -1;
            string sqlText = "";

            if (CurrentDataRow != null) id = Convert.ToInt64(CurrentDataRow["_auto_id"]);


            // An id of -1 means no row was loaded, so a new record is inserted.
            if (id == -1)
            {
                // The insert binds @4 to ExpiryType.Expiry, so every record created here is a user
                // band. It also starts enabled through @7.
                sqlText = @"INSERT INTO [Expiry]
                               ([exy_name]
                               ,[exy_forecolor]
                               ,[exy_backcolor]
                               ,[exy_type]
                               ,[exy_days]
                               ,[exy_remark]
                               ,[exy_enabled])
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
                // Every update writes @7 as well, so saving an existing record sets exy_enabled
                // back to Enabled.
                sqlText = @"update [Expiry]
                            set [exy_name] = @1
                               ,[exy_forecolor] = @2
                               ,[exy_backcolor] = @3
                               ,[exy_days] = @5
                               ,[exy_remark] = @6
                               ,[exy_enabled] = @7
                            where _auto_id = @0";
            }

            // The last argument is true only when the statement is an insert.
            IxraFen.Database.CommandInfo cmd = new IxraFen.Database.CommandInfo(sqlText, IxraFen.Database.CommandType.Text, id == -1);
            // The update never sets exy_type, so an edited record keeps its type. @0 is bound even
            // for an insert, and @4 even for an update.
            cmd.AddParameter("@0", System.Data.DbType.Int64, id);
            cmd.AddParameter("@1", System.Data.DbType.String, aName.Text);
            // Colours are stored as packed ARGB ints, which LoadData reads back with FromArgb. Any
            // opaque colour has alpha 255, which sets the sign bit, so the stored value is
            // negative.
            cmd.AddParameter("@2", System.Data.DbType.Int32, aForeColor.Color.ToArgb());
            cmd.AddParameter("@3", System.Data.DbType.Int32, aBackColor.Color.ToArgb());
            cmd.AddParameter("@4", System.Data.DbType.Int32, (int)ExpiryType.Expiry);
            // Math.Round defaults to rounding half to even, so 2.5 days is stored as 2 and 3.5 as
            // 4.
            cmd.AddParameter("@5", System.Data.DbType.Int32, Math.Round(aDays.GetValue(),0));
            cmd.AddParameter("@6", System.Data.DbType.String, aRemark.Text);
            cmd.AddParameter("@7", System.Data.DbType.Int32, (int)GeneralStatus.Enabled);

            // The statement runs only here. Nothing in this method catches a failure, so the
            // result is whatever Execute returns.
            bool result = Common.DBController.Execute(cmd);
            return result;
        }

        /// <summary>
        /// Builds the grid first, then the dialog, and blocks in ShowDialog until the dialog
        /// closes. The add, edit and delete buttons find the grid through e.ContentControl, because
        /// it is added as the dialog's content.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            grid _Grid = new grid();

            // The handler is attached before the first ReloadData call, so that first call fills
            // the grid. Later reloads after add, edit or delete run the same query.
            _Grid.ReloadDataRequest += (sender2, e2) =>
            {
                // Rows come back grouped by exy_type, then by ascending days, then by name. For
                // example, bands of 30 and 7 days of the same type list as 7 then 30.
                String sqlText = "select * from Expiry order by exy_type, exy_days, exy_name";
                String sqlWhere = "";
                List<String> sqlArgs = new List<string>();

                DataTable data = Common.DBController.Fill(sqlText);
                DataView view = new DataView(data);

                // The column is added to the filled table only, after the query, so it never
                // exists in the database and SaveData never writes it.
                data.Columns.Add("type", typeof(string));
                // The computed column is blank for Expiry rows (user bands) and holds the system-record label
                // for every other type. The view built above wraps this same table, so it sees the
                // added column.
                data.Columns["type"].Expression = String.Format("iif(exy_type = {0},'','系統記錄')", (int)ExpiryType.Expiry);


                _Grid.SetDataTable(view);
            };

            _Grid.ReloadData();


            _Grid.StartAddColumn();

            // The column fields must match names in the query result or the computed type column.
            _Grid.AddColumn("名稱", "exy_name", 200);
            _Grid.AddColumn("到期日數", "exy_days", 80);
            _Grid.AddColumn("系統記錄", "type", 80);
            _Grid.AddColumn("備註", "exy_remark", -1);

            _Grid.EndAddColumn();

            // Double-checks nothing but permission and a selected row. As in OnEdit, the grid
            // reloads only when ShowEditForm returns true.
            _Grid.DataRowClicked += (sender2, e2) =>
            {
                // A row click opens the editor only for users holding the expiry-edit key.
                if (!Common.CheckUserKey("expiry-edit"))
                    return;

                DataRow row = _Grid.GetDataRow();
                if (row != null)
                {
                    if (ShowEditForm(row))
                        _Grid.ReloadData();
                }
            };

            // The using block disposes the dialog once ShowDialog returns, after the user closes
            // the listing.
            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 1000;
                _ListForm.Height = 600;
                _ListForm.Text = "過期狀態資料";

                // The last argument of each action button comes from that action's permission key.
                _ListForm.AddButton("加入", "add", Keys.F2, true, (sender2, e2) => OnAdd(sender2, e2), null, Common.CheckUserKey("expiry-add"));
                _ListForm.AddButton("更改", "edit", Keys.F3, true, (sender2, e2) => OnEdit(sender2, e2), null, Common.CheckUserKey("expiry-edit"));
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, OnDelete, null, Common.CheckUserKey("expiry-delete"));
                // Help has no handler, so pressing it does nothing in the code shown.
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null);
                // Closing sets no DialogResult. The listing's caller ignores the result anyway.
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (sender2, e2) => { _ListForm.Close(); });
                _ListForm.AddLabel(_ListForm.Text, false);
                _ListForm.RefreshButton();

                _ListForm.AddContent(_Grid, false);
                _ListForm.ShowDialog();
            }
        }

        /// <summary>
        /// Does nothing when the content is not a grid or when no row is selected. Unlike the
        /// row-click path, it does no permission check of its own, because the button's enable flag
        /// covers that.
        /// </summary>
        public static void OnEdit(object sender, ButtonClickArgs e)
        {
            grid g = e.ContentControl as grid;

            if (g != null)
            {
                DataRow row = g.GetDataRow();
                if (row != null)
                {
                    bool r = ShowEditForm(row);
                    if (r)
                        g.ReloadData();
                }
            }
        }

        /// <summary>
        /// Passing null leaves the new editor on its constructor defaults: white text on RoyalBlue,
        /// 0 days, empty name. Its save therefore inserts.
        /// </summary>
        public static void OnAdd(object sender, ButtonClickArgs e)
        {
            grid g = e.ContentControl as grid;

            if (g != null)
            {
                bool r = ShowEditForm(null);
                if (r)
                    g.ReloadData();
            }
        }

        /// <summary>
        /// The type check reads the selected row as the grid holds it, so the database is not read
        /// again before deciding.
        /// </summary>
        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid g = e.ContentControl as grid;

            if (g != null)
            {
                DataRow row = g.GetDataRow();
                if (row != null)
                {
                    // Only Expiry-type rows (user bands) can be deleted. Any other type gets an error and
                    // nothing is removed.
                    if (Convert.ToInt32(row["exy_type"]) != (int)ExpiryType.Expiry)
                    {

                        Common.ShowMessage("這是系統記錄，不能刪除。", IxraFen.General.Message.MessageType.Error);

                    }
                    else
                    {
                        // The record is removed only when the user answers OK. The grid reloads
                        // only after the delete succeeds.
                        if (Common.ShowMessage("是否確定刪除記錄？", IxraFen.General.Message.MessageType.Question) == System.Windows.Forms.DialogResult.OK)
                        {
                            // The id is bound as a parameter rather than pasted into the SQL text.
                            long _auto_id = Convert.ToInt64(row["_auto_id"]);
                            IxraFen.Database.CommandInfo cmd = new IxraFen.Database.CommandInfo("delete from [Expiry] where _auto_id = @0", IxraFen.Database.CommandType.Text, false);
                            cmd.AddParameter("@0", System.Data.DbType.Int64, _auto_id);
                            if (Common.DBController.Execute(cmd))
                            {
                                g.ReloadData();
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns true only when the dialog closes with OK, which OnSaveData sets after a
        /// successful save. Callers reload the grid only then.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow)
        {
            bool result = false;
            // Each call uses a new control, so nothing from an earlier edit carries over.
            ExpiryEdit _EditForm = new ExpiryEdit();
            // With no row, the control keeps its constructor defaults and CurrentDataRow stays
            // null, so saving inserts.
            if (pDataRow != null)
                _EditForm.LoadData(pDataRow);

            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;

                if (pDataRow != null)
                    _ListForm.Text = "修改過期狀態";
                else
                    _ListForm.Text = "新增過期狀態";

                // The editor is the dialog's content, so OnSaveData receives it through
                // e.ContentControl.
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null);
                _ListForm.AddButton("儲存", "save", Keys.F4, false, OnSaveData);
                // Closing a modal form without a result makes ShowDialog return Cancel, so
                // ShowEditForm returns false and the caller does not reload.
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, (sender2, e2) => { _ListForm.Close(); });
                _ListForm.RefreshButton();

                _ListForm.AddContent(_EditForm, true);

                // Show edit form
                if (_ListForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    result = true;

                }
            }
            return result;
        }

        /// <summary>
        /// On a failed check or a failed save, DialogResult is not set and the dialog stays open.
        /// </summary>
        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            // Returns quietly when the content is not an ExpiryEdit.
            ExpiryEdit _EditForm = e.ContentControl as ExpiryEdit;
            if (_EditForm != null)
            {

                if (_EditForm.IsValid())
                {
                    // Setting DialogResult on the modal host closes it. ShowDialog in ShowEditForm
                    // then returns OK.
                    if (_EditForm.SaveData())
                        e.MainForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                }

            }
        }

        /// <summary>
        /// A preset replaces both the text and background colours at once.
        /// </summary>
        private void aPresetColorControl_ColorClicked(object sender, General.PresetColorControl.ColorClickedArgs e)
        {
            // InitializeComponent attaches this handler to the preset control's ColorClicked
            // event.
            aForeColor.Color = e.ForeColor;
            aBackColor.Color = e.BackColor;
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the fields with tab order name, text colour, background colour, presets, days,
        /// remark. Both colour pickers start as Color.Empty here, and the constructor then replaces
        /// them with its defaults. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs
        /// enclose the property settings, so the controls apply them together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.aBackColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.aForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.aPresetColorControl = new rental.General.PresetColorControl();
            this.aName = new System.Windows.Forms.TextBox();
            this.aCodeCaption = new System.Windows.Forms.Label();
            this.aDays = new memdb.controls.numberinput();
            this.label2 = new System.Windows.Forms.Label();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.aBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aForeColor.Properties)).BeginInit();
            this.SuspendLayout();
            // aBackColor
            this.aBackColor.EditValue = System.Drawing.Color.Empty;
            this.aBackColor.Location = new System.Drawing.Point(101, 82);
            this.aBackColor.Name = "aBackColor";
            this.aBackColor.Properties.Appearance.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aBackColor.Properties.Appearance.Options.UseFont = true;
            this.aBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aBackColor.Size = new System.Drawing.Size(202, 26);
            this.aBackColor.TabIndex = 2;
            // aForeColor
            this.aForeColor.EditValue = System.Drawing.Color.Empty;
            this.aForeColor.Location = new System.Drawing.Point(101, 50);
            this.aForeColor.Name = "aForeColor";
            this.aForeColor.Properties.Appearance.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aForeColor.Properties.Appearance.Options.UseFont = true;
            this.aForeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aForeColor.Size = new System.Drawing.Size(202, 26);
            this.aForeColor.TabIndex = 1;
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 20);
            this.label5.TabIndex = 53;
            this.label5.Text = "背景顏色:";
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 20);
            this.label1.TabIndex = 54;
            this.label1.Text = "文字顏色:";
            // aPresetColorControl
            this.aPresetColorControl.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aPresetColorControl.Location = new System.Drawing.Point(101, 116);
            this.aPresetColorControl.Margin = new System.Windows.Forms.Padding(5);
            this.aPresetColorControl.Name = "aPresetColorControl";
            this.aPresetColorControl.Size = new System.Drawing.Size(382, 42);
            this.aPresetColorControl.TabIndex = 3;
            this.aPresetColorControl.ColorClicked += new System.EventHandler<rental.General.PresetColorControl.ColorClickedArgs>(this.aPresetColorControl_ColorClicked);
            // aName
            this.aName.Location = new System.Drawing.Point(101, 15);
            this.aName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(202, 28);
            this.aName.TabIndex = 0;
            // aCodeCaption
            this.aCodeCaption.AutoSize = true;
            this.aCodeCaption.Location = new System.Drawing.Point(16, 18);
            this.aCodeCaption.Name = "aCodeCaption";
            this.aCodeCaption.Size = new System.Drawing.Size(45, 20);
            this.aCodeCaption.TabIndex = 57;
            this.aCodeCaption.Text = "名稱:";
            // aDays
            this.aDays.Location = new System.Drawing.Point(101, 163);
            this.aDays.Name = "aDays";
            this.aDays.Size = new System.Drawing.Size(92, 28);
            this.aDays.TabIndex = 4;
            this.aDays.Text = "0";
            this.aDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 20);
            this.label2.TabIndex = 59;
            this.label2.Text = "到期日數:";
            // aRemark
            this.aRemark.Location = new System.Drawing.Point(101, 203);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aRemark.Size = new System.Drawing.Size(315, 75);
            this.aRemark.TabIndex = 5;
            // label29
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(16, 206);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(45, 20);
            this.label29.TabIndex = 61;
            this.label29.Text = "備註:";
            // ExpiryEdit
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.aDays);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.aCodeCaption);
            this.Controls.Add(this.aBackColor);
            this.Controls.Add(this.aForeColor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aPresetColorControl);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ExpiryEdit";
            this.Size = new System.Drawing.Size(503, 304);
            ((System.ComponentModel.ISupportInitialize)(this.aBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aForeColor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
