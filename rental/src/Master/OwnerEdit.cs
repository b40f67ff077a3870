/*
 * Edits and lists owner records in the Owner table, one owner type at a time. OnShowListing opens
 * a modal grid of owners of one type. Its add and edit buttons, and clicks on rows, call
 * ShowEditForm, which hosts a new OwnerEdit in a second modal editform. That form's save button
 * runs OnSaveData, which calls IsValid and then SaveData and sets the dialog result to OK only on
 * success; callers reload the grid only then. SaveData chooses INSERT or UPDATE from
 * CurrentDataRow, which LoadData and ClearData set, and deletion goes through Common.DeleteRecord
 * with a count query on Flat.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Resources ;

using IxraFen .Database ;
using memdb.controls;

namespace rental.Master
{
    /// <summary>
    /// LoadData and SaveData map each text box to one own_* column by hand. The control has no
    /// connection of its own and reaches the database only through Common.DBController.
    /// </summary>
    public class OwnerEdit : UserControl
    {
        /// <summary>
        /// LoadData and ClearData fill the text boxes, and SaveData reads them. The labels only
        /// carry captions set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TextBox aContact;
        private System.Windows.Forms.TextBox aName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox aTel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox aFax;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox aEmail;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox aAddress;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox aAccount;
        private System.Windows.Forms.TextBox aOtherName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox aPayable;
        private System.Windows.Forms.Label label10;

        /// <summary>
        /// SaveData reads _auto_id from this row to choose UPDATE, and null means a new owner. The
        /// field is public, so setting it directly does not refresh the text boxes the way LoadData
        /// does.
        /// </summary>
        public System.Data.DataRow CurrentDataRow = null;
        /// <summary>
        /// Stored as own_type on insert and used to pick the dialog title. Flat by default.
        /// </summary>
        public EventType Type = EventType.Flat;

        /// <summary>
        /// Only Dispose reads this field, and InitializeComponent adds no components, so it stays
        /// null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public OwnerEdit()
        {
            // Creates the text boxes, which must exist before LoadData or ClearData touch them.
            InitializeComponent();
        }

        /// <summary>
        /// A null row clears the form and CurrentDataRow, so the next save inserts. Database nulls
        /// come back as empty strings through DBNull.ToString().
        /// </summary>
        public void LoadData(System.Data.DataRow pDataRow)
        {
            CurrentDataRow = pDataRow;
            if (pDataRow != null)
            {
                // The DataRow indexer throws if a column name is not in the row's table. Any query
                // feeding this method must therefore return every own_* column read here, as the
                // select * in OnShowListing does.
                aName.Text = pDataRow["own_name"].ToString();
                aContact.Text = pDataRow["own_contact"].ToString();
                aOtherName.Text = pDataRow["own_othername"].ToString();
                aTel.Text = pDataRow["own_tel"].ToString();
                aFax.Text = pDataRow["own_fax"].ToString();
                aEmail.Text = pDataRow["own_email"].ToString();
                aAddress.Text = pDataRow["own_address"].ToString();
                aRemark.Text = pDataRow["own_remark"].ToString();
                aAccount.Text = pDataRow["own_account"].ToString();
                aPayable.Text = pDataRow["own_payable"].ToString();
            }
            else
            {
                // ClearData also sets CurrentDataRow to null, which repeats the assignment above
                // to the same result.
                ClearData();
            }
        }

        /// <summary>
        /// Can be called on its own to turn the control back into an empty new-owner form. Type is
        /// not reset, so a later insert still uses the type set earlier.
        /// </summary>
        public void ClearData()
        {
            CurrentDataRow = null;
            aName.Text = "";
            aContact.Text = "";
            aOtherName.Text = "";
            aTel.Text = "";
            aFax.Text = "";
            aEmail.Text = "";
            aAddress.Text = "";
            aRemark.Text = "";
            aAccount.Text = "";
            aPayable.Text = "";
        }

        /// <summary>
        /// Only the name is required. IsNullOrEmpty lets a name of only spaces through.
        /// </summary>
        public bool IsValid()
        {
            bool Result = true ;
            if (string.IsNullOrEmpty(aName.Text))
            {
                // The message asks for a name. The false result stops OnSaveData before SaveData
                // runs, so nothing is written.
                Common.ShowMessage("請輸入名稱！", IxraFen.General.Message.MessageType.Wrong);
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// An empty CurrentDataRow or an _auto_id of -1 means INSERT; any other id means UPDATE of
        /// that row. pNewAutoID is only written when Execute succeeds, so callers should pre-set it
        /// (OnSaveData uses -1).
        /// </summary>
        public bool SaveData(ref long pNewAutoID)
        {
            // -1 is both the new-record marker and the value bound to @0 on insert, where the
            // statement does not use it.
            long _autoid = -1;
            bool Result = false;
            string _sql = "";
            if (CurrentDataRow != null )
                _autoid = Convert.ToInt64(CurrentDataRow["_auto_id"]);
            if (_autoid == -1)
            {
                // Columns map to @1 to @12 in the order listed, not in form order. For example,
                // own_othername is @10 although its text box is second on the form.
                _sql = @"INSERT INTO [Owner]
                       ([own_name]
                       ,[own_contact]
                       ,[own_tel]
                       ,[own_fax]
                       ,[own_email]
                       ,[own_address]
                       ,[own_remark]
                       ,[own_account]
                       ,[own_enabled]
                        ,[own_othername]
                        ,[own_type]
                        ,[own_payable])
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
                        ,@12)";
            }
            else
            {
                // own_type has no SET entry, and the row is matched on _auto_id alone through @0.
                _sql = @"UPDATE [Owner]
                           SET [own_name] = @1
                              ,[own_contact] = @2
                              ,[own_tel] = @3
                              ,[own_fax] = @4
                              ,[own_email] = @5
                              ,[own_address] = @6
                              ,[own_remark] = @7
                              ,[own_account] = @8
                              ,[own_enabled] = @9
                              ,[own_othername] = @10
                                ,[own_payable] = @12
                         WHERE _auto_id = @0";
            }
            // The third argument is true only for the INSERT branch, the case where ResultAutoID
            // is read back into pNewAutoID.
            CommandInfo _CommandInfo = new CommandInfo(_sql, IxraFen.Database.CommandType.Text, _autoid == -1);
            // All thirteen parameters are bound for both statements. INSERT ignores @0, and UPDATE
            // ignores @11, so own_type is set only when the owner is created and never changes on
            // edit. Parameter names must stay in step with both SQL texts.
            _CommandInfo.AddParameter("@0", DbType.Int64, _autoid);
            _CommandInfo.AddParameter("@1", DbType.String, aName.Text);
            _CommandInfo.AddParameter("@2", DbType.String, aContact.Text);
            _CommandInfo.AddParameter("@3", DbType.String, aTel.Text);
            _CommandInfo.AddParameter("@4", DbType.String, aFax.Text);
            _CommandInfo.AddParameter("@5", DbType.String, aEmail.Text);
            _CommandInfo.AddParameter("@6", DbType.String, aAddress.Text);
            _CommandInfo.AddParameter("@7", DbType.String, aRemark.Text);
            _CommandInfo.AddParameter("@8", DbType.String, aAccount.Text);
            // own_enabled is always written as 1, so saving also re-enables a disabled owner.
            _CommandInfo.AddParameter("@9", DbType.Int32, 1);
            _CommandInfo.AddParameter("@10", DbType.String, aOtherName.Text);
            _CommandInfo.AddParameter("@11", DbType.Int32, (int) Type);
            _CommandInfo.AddParameter("@12", DbType.String, aPayable.Text);

            // Everything downstream depends on this result. False leaves pNewAutoID untouched, and
            // through OnSaveData it keeps the edit dialog open.
            Result = Common.DBController.Execute(_CommandInfo);
            if (Result)
            {
                // OnSaveData is the only caller shown, and it ignores the returned id.
                pNewAutoID = _CommandInfo.ResultAutoID;
            }
            return Result;
        }

        /// <summary>
        /// Static entry point for a button. sender supplies the window title, and pType filters the
        /// grid and is passed to every add and edit it starts.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e , EventType pType )
        {
            grid _Grid = new grid();
            // Each reload re-runs the full query and replaces the grid's view, so any change saved
            // since the last load shows up.
            _Grid.ReloadDataRequest += delegate(object sender2, EventArgs e2)
            {
                // pType is formatted in as an integer, so no quoting is needed. The grid only
                // lists owners of this one type.
                DataTable _DataTable = Common.DBController.Fill(string.Format(@"select * from [Owner]
                                                                where own_type = {0}
                                                                order by own_name", (int) pType));
                _Grid.SetDataTable(new DataView(_DataTable));
            };
            // The reload handler is attached first so this call does the initial fill. Columns are
            // defined after the data is set.
            _Grid.ReloadData();
            // Each AddColumn binds a header to an own_* field of the query result by name, with a
            // width. Address, account and payable are not given columns here, although the query
            // returns them.
            _Grid.StartAddColumn();
            _Grid.AddColumn("名稱", "own_name", 180, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("中文名稱", "own_othername", 180, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("聯絡人", "own_contact", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("電話", "own_tel", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("傳真", "own_fax", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("電郵", "own_email", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.AddColumn("備註", "own_remark", 200, null, DataGridViewContentAlignment.MiddleLeft, "");
            _Grid.EndAddColumn();
            // Clicking a row opens the editor, and the grid reloads only when that dialog ended
            // with a successful save.
            _Grid.DataRowClicked += delegate(object sender2, EventArgs e2) 
            {
                // A click that leaves no current row does nothing.
                if (_Grid.GetDataRow() != null)
                { 
                    if (ShowEditForm(_Grid.GetDataRow(), pType))
                    {
                        _Grid.ReloadData();
                    }
                }
            };

            // The using block disposes the list form once ShowDialog returns. The handlers below
            // capture _ListForm and _Grid for that lifetime.
            using (memdb.controls.editform _ListForm = new memdb.controls.editform())
            {
                // The list puts its buttons at the top, while the edit form in ShowEditForm docks
                // them at the bottom.
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;  
                _ListForm.Width = 960;
                _ListForm.Height = 600;
                // The caption is taken from the clicked button, so sender must be a button or this
                // cast throws.
                _ListForm.Text = ((button) sender).Caption;
                // The add and edit handlers wrap OnAdd and OnEdit in delegates to carry pType,
                // which the EventHandler<ButtonClickArgs> signature has no room for. Delete is
                // bound directly because it needs no type.
                _ListForm.AddButton("加入", "add", Keys.F2, true,
                    delegate(object sender2, ButtonClickArgs e2)
                    {
                        OnAdd(sender2, e2, pType);
                    }, null);
                _ListForm.AddButton("更改", "edit", Keys.F3, true,
                    delegate(object sender2, ButtonClickArgs e2)
                    {
                        OnEdit(sender2, e2, pType);
                    }, null);
                _ListForm.AddButton("刪除", "delete", Keys.F4, true, new EventHandler<ButtonClickArgs>(OnDelete), null);
                // Print and help are registered with null handlers here.
                _ListForm.AddButton("列印", "print", Keys.F11, true, null, null);
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true,
                    delegate(object sender2, ButtonClickArgs e2) { _ListForm.Close(); }, null);
                // Called after all AddButton calls and before the content is added.
                _ListForm.RefreshButton();
                _ListForm.AddContent(_Grid);
                // Blocks until the list closes. Every reload, edit and delete happens through the
                // handlers while this call waits.
                _ListForm.ShowDialog();
            }
        }

        /// <summary>
        /// Does nothing unless the dialog content is a grid with a selected row.
        /// </summary>
        public static void OnEdit(object sender, ButtonClickArgs e , EventType pType)
        {
            // The grid comes from e.ContentControl. If the content is anything else, the button
            // does nothing.
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();
                if (_DataRow != null)
                {
                    bool _ReloadGrid = ShowEditForm(_DataRow, pType);
                    if (_ReloadGrid) _Grid.ReloadData();
                }
            }
        }
        /// <summary>
        /// Opens an empty editor of the given type. The grid reloads only after a successful save.
        /// </summary>
        public static void OnAdd(object sender, ButtonClickArgs e , EventType pType)
        {
            // ShowEditForm with a null row skips LoadData, so the new editor is empty and SaveData
            // takes the INSERT path.
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                bool _ReloadGrid = ShowEditForm(null, pType);
                if (_ReloadGrid) _Grid.ReloadData();
            }
        }
        /// <summary>
        /// Takes no type, because the _auto_id alone identifies the owner to delete.
        /// </summary>
        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid _Grid = e.ContentControl as grid;
            if (_Grid != null)
            {
                DataRow _DataRow = _Grid.GetDataRow();
                if (_DataRow != null)
                {
                    // Like SaveData, this throws if _auto_id is DBNull.
                    long _autoid = Convert.ToInt64(_DataRow["_auto_id"]);
                    // The extra query counts Flat rows whose flat_own_auto_id points at this
                    // owner. It is handed to DeleteRecord together with the table and id. The grid
                    // reloads only when DeleteRecord returns true.
                    if (Common.DeleteRecord("Owner", _autoid,
                        new string[] { string.Format("select count(*) from [Flat] where flat_own_auto_id = {0}", _autoid) }))
                    {
                        _Grid.ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK, which OnSaveData sets after validation
        /// and a successful save. Closing with the cancel button returns false.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow, EventType pType)
        {
            // A new OwnerEdit is created per call, so no text or CurrentDataRow carries over from
            // an earlier edit.
            bool Result = false;
            OwnerEdit _OwnerEdit = new OwnerEdit();
            // Type is set before LoadData and must be set before saving, because SaveData writes
            // it into own_type on insert.
            _OwnerEdit.Type = pType;
            // With a null row LoadData is skipped. The new control already has empty boxes and a
            // null CurrentDataRow.
            if (pDataRow != null)
                _OwnerEdit.LoadData(pDataRow);
            using (memdb.controls.editform _ListForm = new memdb.controls.editform())
            {
                _ListForm.ButtonPanelDockStyle = DockStyle.Bottom;
                // Car gets the vehicle-owner title. Flat and every other type fall back to the
                // property-owner title.
                if (pType == EventType.Flat)
                    _ListForm.Text = "業主資料";
                else if (pType == EventType.Car)
                    _ListForm.Text = "車主資料";
                else
                    _ListForm.Text = "業主資料";
                _ListForm.AddButton("說明", "help", Keys.F1, true, null, null);
                // OnSaveData is a static handler that finds this editor again through
                // e.ContentControl rather than through a captured variable.
                _ListForm.AddButton("儲存", "save", Keys.F4, false, new EventHandler<ButtonClickArgs>(OnSaveData), null);
                _ListForm.AddButton("關閉", "cancel", Keys.F12, false,
                    (object sender2, ButtonClickArgs e2) => { _ListForm.Close(); }, null);
                _ListForm.RefreshButton();
                _ListForm.AddContent(_OwnerEdit, true);
                // Only OK counts as saved. Any other result, including closing the window, returns
                // false and the caller skips the reload.
                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                    Result = true;
                }
            }
            return Result;
        }
        /// <summary>
        /// If validation or the save fails, DialogResult is left alone, so the dialog stays open
        /// for correction.
        /// </summary>
        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            // If the content is not an OwnerEdit, the save button does nothing.
            OwnerEdit _OwnerEdit = e.ContentControl as OwnerEdit;
            if (_OwnerEdit != null)
            {
                if (_OwnerEdit.IsValid())
                {
                    // Pre-set as SaveData requires. The value is not used after the call.
                    long _NewAutoID = -1;
                    if (_OwnerEdit.SaveData(ref _NewAutoID))
                    {
                        // In WinForms, setting DialogResult on a form shown with ShowDialog closes
                        // it, which lets ShowDialog in ShowEditForm return OK.
                        e.MainForm.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// Standard disposal: components are released only when disposing is true, and the base
        /// class always runs.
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
        /// Tab order runs from the top of the form down: name 0, other name 1, contact 2, tel 3,
        /// fax 4, email 5, address 6, remark 7, payable 8, account 9. Labels share tab indexes, but
        /// Labels do not take focus. Single-line fields are capped at 50 characters, account and
        /// payable at 255, and the multiline address and remark have no MaxLength set.
        /// </summary>
        private void InitializeComponent()
        {
            this.aContact = new System.Windows.Forms.TextBox();
            this.aName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.aTel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.aFax = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.aEmail = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.aAddress = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.aAccount = new System.Windows.Forms.TextBox();
            this.aOtherName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.aPayable = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // aContact
            // 
            this.aContact.Location = new System.Drawing.Point(92, 90);
            this.aContact.MaxLength = 50;
            this.aContact.Name = "aContact";
            this.aContact.Size = new System.Drawing.Size(356, 28);
            this.aContact.TabIndex = 2;
            // 
            // aName
            // 
            this.aName.Location = new System.Drawing.Point(92, 24);
            this.aName.MaxLength = 50;
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(356, 28);
            this.aName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 20);
            this.label3.TabIndex = 17;
            this.label3.Text = "聯絡人:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 16;
            this.label2.Text = "名稱:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 17;
            this.label1.Text = "電話:";
            // 
            // aTel
            // 
            this.aTel.Location = new System.Drawing.Point(92, 124);
            this.aTel.MaxLength = 50;
            this.aTel.Name = "aTel";
            this.aTel.Size = new System.Drawing.Size(356, 28);
            this.aTel.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.TabIndex = 17;
            this.label4.Text = "傳真:";
            // 
            // aFax
            // 
            this.aFax.Location = new System.Drawing.Point(92, 158);
            this.aFax.MaxLength = 50;
            this.aFax.Name = "aFax";
            this.aFax.Size = new System.Drawing.Size(356, 28);
            this.aFax.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 195);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 20);
            this.label5.TabIndex = 17;
            this.label5.Text = "電郵:";
            // 
            // aEmail
            // 
            this.aEmail.Location = new System.Drawing.Point(92, 192);
            this.aEmail.MaxLength = 50;
            this.aEmail.Name = "aEmail";
            this.aEmail.Size = new System.Drawing.Size(356, 28);
            this.aEmail.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 229);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 20);
            this.label6.TabIndex = 17;
            this.label6.Text = "地址:";
            // 
            // aAddress
            // 
            this.aAddress.Location = new System.Drawing.Point(92, 226);
            this.aAddress.Multiline = true;
            this.aAddress.Name = "aAddress";
            this.aAddress.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aAddress.Size = new System.Drawing.Size(356, 81);
            this.aAddress.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 316);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 20);
            this.label7.TabIndex = 17;
            this.label7.Text = "備註:";
            // 
            // aRemark
            // 
            this.aRemark.Location = new System.Drawing.Point(92, 313);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aRemark.Size = new System.Drawing.Size(356, 101);
            this.aRemark.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 457);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 20);
            this.label8.TabIndex = 17;
            this.label8.Text = "戶口編號:";
            // 
            // aAccount
            // 
            this.aAccount.Location = new System.Drawing.Point(92, 454);
            this.aAccount.MaxLength = 255;
            this.aAccount.Name = "aAccount";
            this.aAccount.Size = new System.Drawing.Size(356, 28);
            this.aAccount.TabIndex = 9;
            // 
            // aOtherName
            // 
            this.aOtherName.Location = new System.Drawing.Point(92, 57);
            this.aOtherName.MaxLength = 50;
            this.aOtherName.Name = "aOtherName";
            this.aOtherName.Size = new System.Drawing.Size(356, 28);
            this.aOtherName.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 20);
            this.label9.TabIndex = 19;
            this.label9.Text = "中文名稱:";
            // 
            // aPayable
            // 
            this.aPayable.Location = new System.Drawing.Point(92, 420);
            this.aPayable.MaxLength = 255;
            this.aPayable.Name = "aPayable";
            this.aPayable.Size = new System.Drawing.Size(356, 28);
            this.aPayable.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 423);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 20);
            this.label10.TabIndex = 21;
            this.label10.Text = "支票抬頭:";
            // 
            // OwnerEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aPayable);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.aOtherName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.aAddress);
            this.Controls.Add(this.aAccount);
            this.Controls.Add(this.aEmail);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.aFax);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.aTel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.aContact);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "OwnerEdit";
            this.Size = new System.Drawing.Size(472, 486);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
