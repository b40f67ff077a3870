/*
 * Edits one Building record and serves the building list dialog around it. OnShowListing opens a
 * modal list with a grid, whose add, edit and delete buttons and row clicks go through
 * ShowEditForm. ShowEditForm hosts a BuildingEdit in a modal editform. Its save button runs
 * OnSaveData, which validates, writes the row and sets the dialog result to OK. ShowEditForm
 * returns true only in that case, and only then do callers reload the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using memdb.controls;
using IxraFen.Database;

namespace rental.Master
{
    public class BuildingEdit : UserControl
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox aName;
        private TextBox aOtherName;
        private TextBox aPrefix;
        private ListingCommand aArea;
        private numberinput aFee;
        private numberinput aNextNumber;

        /// <summary>
        /// Null means SaveData inserts a new row; otherwise the row's _auto_id selects the record
        /// to update.
        /// </summary>
        public DataRow CurrentDataRow = null;

        private IContainer components = null;

        public BuildingEdit()
        {
            InitializeComponent();

            // The area listing is configured and loaded before ClearData, so that setting
            // SelectedValue in ClearData works against loaded data.
            aArea.Caption = "屋苑";
            aArea.Type = ListingType.Area;
            aArea.CheckSql = "select * from Building where blg_lst_auto_id = {0}";
            aArea.LoadData();
            ClearData();
        }

        public void LoadData(DataRow pDataRow)
        {
            // The field is assigned before the null check; in the null case ClearData sets it to
            // null again anyway.
            CurrentDataRow = pDataRow;

            if (pDataRow != null)
            {
                aArea.SelectedValue = Convert.ToInt64(pDataRow["blg_lst_auto_id"]);
                aName.Text = pDataRow["blg_name"].ToString();
                aOtherName.Text = pDataRow["blg_othername"].ToString();
                aFee.SetValue(pDataRow["blg_fee"].ToString(), "f0");
                aPrefix.Text = pDataRow["blg_prefix"].ToString();
                aNextNumber.SetValue(pDataRow["blg_nextnumber"].ToString(), "f0");
            }
            else
            {
                ClearData();
            }
        }

        public void ClearData()
        {
            CurrentDataRow = null;
            aArea.SelectedValue = -1;
            aName.Text = "";
            aOtherName.Text = "";
            aFee.Text = "0";
            aPrefix.Text = "";
            // New buildings start with next number 1000000 and fee 0; these hidden fields are
            // still saved.
            aNextNumber.Text = "1000000";
        }

        /// <summary>
        /// Checks run in order and only the first failing check shows its message.
        /// </summary>
        public bool IsValid()
        {
            bool _Result = true;

            if (aArea.SelectedValue == null)
            {
                Common.ShowMessage("請選擇屋苑名稱！");
                _Result = false;
            }
            else if (string.IsNullOrEmpty(aName.Text))
            {
                Common.ShowMessage("請輸入大廈名稱(中)！");
                _Result = false;
            }

            return _Result;
        }

        public bool SaveData(ref long pNewAutoID)
        {
            // -1 marks an insert; it is replaced by the row's id when CurrentDataRow is set.
            long _AutoID = -1;
            bool _Result = false;
            string _Sql = "";

            if (CurrentDataRow != null) _AutoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);

            if (_AutoID == -1)
            {
                // New rows are written with blg_enabled = 1 so the listing query, which filters on
                // that column, shows them. blg_address is always written as "" through @3.
                _Sql = @"INSERT INTO [Building]
                           ([blg_name]
                           ,[blg_othername]
                           ,[blg_address]
                           ,[blg_lst_auto_id]
                           ,[blg_fee]
                           ,[blg_prefix]
                           ,[blg_nextnumber]
                           ,[blg_enabled])
                     VALUES
                           (@1
                           ,@2
                           ,@3
                           ,@4
                           ,@5
                           ,@6
                           ,@7
                           ,1)";
            }
            else
            {
                _Sql = @"UPDATE [Building]
                           SET [blg_name] = @1
                              ,[blg_othername] = @2
                              ,[blg_address] = @3
                              ,[blg_lst_auto_id] = @4
                              ,[blg_fee] = @5
                              ,[blg_prefix] = @6
                              ,[blg_nextnumber] = @7
                         WHERE _auto_id = @0";
            }

            CommandInfo _Command = new CommandInfo(_Sql, IxraFen.Database.CommandType.Text, (_AutoID == -1)); //最後這個bool為選擇新增功能有無
            // @0 is added on insert too, where the SQL does not use it.
            _Command.AddParameter("@0", DbType.Int64, _AutoID);
            _Command.AddParameter("@1", DbType.String, aName.Text);
            _Command.AddParameter("@2", DbType.String, aOtherName.Text);
            _Command.AddParameter("@3", DbType.String, "");
            // When no area is selected, -1 is stored as the area id.
            _Command.AddParameter("@4", DbType.Int64, (aArea.SelectedValue == null) ? -1 : Convert.ToInt64(aArea.SelectedValue));
            _Command.AddParameter("@5", DbType.Decimal, aFee.GetValue());
            _Command.AddParameter("@6", DbType.String, aPrefix.Text);
            _Command.AddParameter("@7", DbType.Int64, Convert.ToInt64(aNextNumber.GetValue()));
            _Result = Common.DBController.Execute(_Command);

            // pNewAutoID is assigned whenever Execute succeeds, on update as well as insert; on
            // failure the caller's value stays unchanged.
            if (_Result)
            {
                pNewAutoID = _Command.ResultAutoID;
            }

            return _Result;
        }

        /// <summary>
        /// sender must be a button, since its Caption becomes the dialog title; any other sender
        /// makes the cast throw.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            grid _Grid = new grid();

            // The reload handler is attached before the first ReloadData so the grid is filled at
            // once. The left join keeps buildings whose listing row is missing, with lst_name
            // empty.
            _Grid.ReloadDataRequest += (sender2, e2) =>
            {
                DataTable _DataTable = Common.DBController.Fill(@"select Building.*, Listings.lst_name, Listings.lst_othername from Building
                                                                left join Listings on Listings._auto_id = Building.blg_lst_auto_id
                                                                where blg_enabled=1 order by blg_name");
                _Grid.SetDataTable(new DataView(_DataTable));
            };
            _Grid.ReloadData();

            _Grid.StartAddColumn();
            _Grid.AddColumn("屋苑名稱", "lst_name", 120, null);
            _Grid.AddColumn("大廈名稱(中)", "blg_name", -1, null);
            _Grid.AddColumn("大廈名稱(英)", "blg_othername", -1, null);
            _Grid.EndAddColumn();


            // Clicking a row opens the same editor as the edit button and reloads only if a save
            // happened.
            _Grid.DataRowClicked += (sender2, e2) =>
            {
                if (_Grid.GetDataRow() != null)
                {
                    if (ShowEditForm(_Grid.GetDataRow()))
                    {
                        _Grid.ReloadData();
                    }
                }
            };

            // The using block disposes the form after the modal dialog returns. Add, edit and
            // delete expect e.ContentControl to be the grid added below.
            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.Width = 960;
                _ListForm.Height = 600;
                _ListForm.Text = ((button)sender).Caption;
                _ListForm.AddButton("加入", "add", Keys.F2, true, OnBuildingAdd, null);
                _ListForm.AddButton("更改", "edit", Keys.F3, true, OnBuildingEdit, null);
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, OnBuildingDelete, null);
                _ListForm.AddButton("列印", "print", Keys.F11, true, null, null);
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (sender2, e2) =>
                {
                    _ListForm.Close();
                }, null);
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Grid, false);
                _ListForm.ShowDialog();
            }
        }

        /// <summary>
        /// Does nothing when the content is not a grid or no row is selected.
        /// </summary>
        public static void OnBuildingEdit(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();

                if (_DataRow != null)
                {
                    bool _Result = ShowEditForm(_DataRow);

                    if (_Result) _Grid.ReloadData();
                }
            }
        }

        /// <summary>
        /// Passing null opens an empty editor, which leads to an insert on save.
        /// </summary>
        public static void OnBuildingAdd(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                bool _Result = ShowEditForm(null);

                if (_Result) _Grid.ReloadData();
            }
        }

        /// <summary>
        /// Reloads only when Common.DeleteRecord returns true. It gets the table, the id and a
        /// query counting flats that reference this building.
        /// </summary>
        public static void OnBuildingDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;

            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();

                if (_DataRow != null)
                {
                    long _AutoID = Convert.ToInt64(_DataRow["_auto_id"]);

                    if (Common.DeleteRecord("Building", _AutoID, string.Format("select count(*) from Flat where flat_blg_auto_id = {0}", _AutoID)))
                    {
                        _Grid.ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the dialog ends with DialogResult.OK, which OnSaveData sets after
        /// a successful save. Closing through the close button gives Cancel on a modal form, so it
        /// returns false.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow)
        {
            bool _Result = false;

            BuildingEdit _Child = new BuildingEdit();
            if (pDataRow != null) _Child.LoadData(pDataRow);

            using (editform _ListForm = new editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                _ListForm.Text = "大廈名稱";
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null);
                _ListForm.AddButton("儲存", "save", Keys.F4, false, OnSaveData, null);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false, (sender2, e2) =>
                {
                    _ListForm.Close();
                }, null);
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Child, true);

                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    _Result = true;
                }
            }

            return _Result;
        }

        /// <summary>
        /// On a failed check or save, DialogResult is not set, so the editor stays open for
        /// correction. The new id is discarded here.
        /// </summary>
        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            BuildingEdit _Child = e.ContentControl as BuildingEdit;

            if (_Child != null)
            {
                if (_Child.IsValid())
                {
                    long _NewAutoID = -1;

                    if (_Child.SaveData(ref _NewAutoID))
                    {
                        e.MainForm.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fee, prefix and next number and their labels are hidden, so only the area and the two
        /// names can be edited; the hidden values still go to SaveData from the defaults or the
        /// loaded row.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.aName = new TextBox();
            this.aOtherName = new TextBox();
            this.aPrefix = new TextBox();
            this.aArea = new ListingCommand();
            this.aFee = new numberinput();
            this.aNextNumber = new numberinput();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "屋苑名稱:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 76);
            this.label2.Name = "label2";
            this.label2.Size = new Size(103, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "大廈名稱(中):";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 129);
            this.label3.Name = "label3";
            this.label3.Size = new Size(103, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "大廈名稱(英):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(24, 180);
            this.label4.Name = "label4";
            this.label4.Size = new Size(93, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "設定管理費:";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(24, 229);
            this.label5.Name = "label5";
            this.label5.Size = new Size(61, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "首字串:";
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(24, 280);
            this.label6.Name = "label6";
            this.label6.Size = new Size(109, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "管理費流水碼:";
            this.label6.Visible = false;
            // 
            // aName
            // 
            this.aName.Location = new Point(148, 72);
            this.aName.Name = "aName";
            this.aName.Size = new Size(454, 28);
            this.aName.TabIndex = 1;
            // 
            // aOtherName
            // 
            this.aOtherName.Location = new Point(148, 126);
            this.aOtherName.Name = "aOtherName";
            this.aOtherName.Size = new Size(454, 28);
            this.aOtherName.TabIndex = 2;
            // 
            // aPrefix
            // 
            this.aPrefix.Location = new Point(148, 226);
            this.aPrefix.Name = "aPrefix";
            this.aPrefix.Size = new Size(176, 28);
            this.aPrefix.TabIndex = 4;
            this.aPrefix.Visible = false;
            // 
            // aArea
            // 
            this.aArea.Caption = "";
            this.aArea.CheckSql = "";
            this.aArea.Font = new Font("Microsoft JhengHei UI", 12F);
            this.aArea.Location = new Point(148, 19);
            this.aArea.Margin = new Padding(5, 4, 5, 4);
            this.aArea.Name = "aArea";
            this.aArea.SelectedValue = null;
            this.aArea.ShowAmount = false;
            this.aArea.Size = new Size(353, 42);
            this.aArea.TabIndex = 0;
            this.aArea.Type = ListingType.Area;
            // 
            // aFee
            // 
            this.aFee.Location = new Point(148, 176);
            this.aFee.Name = "aFee";
            this.aFee.Size = new Size(100, 28);
            this.aFee.TabIndex = 6;
            this.aFee.Text = "0";
            this.aFee.TextAlign = HorizontalAlignment.Right;
            this.aFee.Visible = false;
            // 
            // aNextNumber
            // 
            this.aNextNumber.Location = new Point(148, 277);
            this.aNextNumber.Name = "aNextNumber";
            this.aNextNumber.Size = new Size(176, 28);
            this.aNextNumber.TabIndex = 7;
            this.aNextNumber.Text = "0";
            this.aNextNumber.TextAlign = HorizontalAlignment.Right;
            this.aNextNumber.Visible = false;
            // 
            // BuildingEdit
            // 
            this.AutoScaleDimensions = new SizeF(10F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.aNextNumber);
            this.Controls.Add(this.aFee);
            this.Controls.Add(this.aArea);
            this.Controls.Add(this.aPrefix);
            this.Controls.Add(this.aOtherName);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("Microsoft JhengHei UI", 12F);
            this.Margin = new Padding(5, 4, 5, 4);
            this.Name = "BuildingEdit";
            this.Size = new Size(631, 346);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
