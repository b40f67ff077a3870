/*
 * Edits one contact row (department, contact name, two phones, fax, email and a three-line
 * address) in a WinForms user control, and hosts that control in a modal editform dialog. LoadData
 * copies a DataRow into the controls, IsValid checks the department and name, and SaveData writes
 * the controls back into the same row held in CurrentDataRow; nothing in SaveData sends that row
 * to the database. The five-argument ShowEditForm builds the control, wires its save button to
 * OnSaveData, and reports success when the dialog closes with OK. OnShowListing separately lists
 * enabled Building records, with add, edit and delete buttons that open an edit form or delete
 * rows through SQL.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using memdb.controls;

namespace rental.Master
{
    public class ContactDetailEdit : UserControl
    {
        private TextBox aCustomerName;
        private Label label18;
        private Label label1;
        private TextBox aCompany;
        private Label label2;
        private TextBox aContactName;
        private Label label3;
        private TextBox aTel1;
        private Label label4;
        private TextBox aFax;
        private Label label5;
        private TextBox aTel2;
        private Label label23;
        private Label label6;
        private TextBox aEmail;
        private TextBox aAddress3;
        private TextBox aAddress2;
        private TextBox aAddress1;
        private Label label20;
        private ListingCommand aDepartment;

        /// <summary>
        /// Read-only display value. The designer disables aCustomerName, so only the caller sets
        /// it, through ShowEditForm.
        /// </summary>
        public string CustomerName
        {
            get { return this.aCustomerName.Text; }
            set { this.aCustomerName.Text = value; }
        }

        public string Company
        {
            get { return this.aCompany.Text; }
            set { this.aCompany.Text = value; }
        }

        /// <summary>
        /// Row being edited. LoadData sets it, ClearData resets it to null, and SaveData writes
        /// into it only when it is not null.
        /// </summary>
        public DataRow CurrentDataRow = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Overrides the designer's department settings (type Area, empty caption and SQL), so this
        /// must run after InitializeComponent has created aDepartment. ClearData then leaves the
        /// form blank with no current row.
        /// </summary>
        public ContactDetailEdit()
        {
            InitializeComponent();
            this.aDepartment.Caption    = "部門";
            this.aDepartment.Type       = ListingType.Deparment;
            this.aDepartment.CheckSql   = "select * from FlatContact where flc_depart_auto_id = {0}";
            this.aDepartment.LoadData();

            this.ClearData();
        }

        /// <summary>
        /// A null row clears the form instead of loading it. Otherwise the row must have the flc_*
        /// columns read below, or the DataRow indexer throws.
        /// </summary>
        public void LoadData(DataRow pDataRow)
        {
            this.CurrentDataRow = pDataRow;
            if (pDataRow != null)
            {
                // A database NULL department becomes -1, the same value ClearData uses, because
                // Convert.ToInt64 would throw on DBNull.
                if (pDataRow.IsNull("flc_depart_auto_id"))
                    this.aDepartment.SelectedValue = -1;
                else
                    this.aDepartment.SelectedValue      = Convert.ToInt64(pDataRow["flc_depart_auto_id"]);
  
                this.aContactName.Text                  = pDataRow["flc_contact"].ToString();
                this.aTel1.Text                         = pDataRow["flc_tel1"].ToString();
                this.aTel2.Text                         = pDataRow["flc_tel2"].ToString();
                this.aEmail.Text                        = pDataRow["flc_email"].ToString();
                this.aFax.Text                          = pDataRow["flc_fax"].ToString();
 
                // Splits the single flc_address value across the three address boxes.
                // Address.GetAddress in SaveData performs the reverse step.
                Address.LoadToAddress(pDataRow["flc_address"].ToString(),   new Control[]{this.aAddress1, this.aAddress2, this.aAddress3});

            }
            else
            {
                this.ClearData();
            }
        }

        public void ClearData()
        {
            this.CurrentDataRow             = null;
            this.aDepartment.SelectedValue  = -1;
            this.aContactName.Text          = "";
            this.aTel1.Text                 = "";
            this.aTel2.Text                 = "";
            this.aEmail.Text                = "";
            this.aFax.Text                  = "";

            Address.LoadToAddress("",       new Control[]{this.aAddress1,this.aAddress2,this.aAddress3});
        }

        /// <summary>
        /// Stops at the first failing check, so at most one message is shown. The department is
        /// checked before the contact name.
        /// </summary>
        public bool IsValid()
        {
            bool lResult    = true;

            if (this.aDepartment.SelectedValue == null)
            {
                Common.ShowMessage("請選擇部門！", IxraFen.General.Message.MessageType.Error);  
                lResult     = false;
            }
            else if (String.IsNullOrEmpty(this.aContactName.Text))
            {
                Common.ShowMessage("請輸入名稱！", IxraFen.General.Message.MessageType.Error);  
                lResult     = false;
            }
            return lResult;
        }

        /// <summary>
        /// Returns false and changes nothing when no row is loaded. When the form was opened with a
        /// null row, save therefore never succeeds. pNewAutoID is not assigned here.
        /// </summary>
        public bool SaveData(ref long pNewAutoID)
        {
            bool lResult    = false; 
            if (this.CurrentDataRow != null)
            {
                this.CurrentDataRow["flc_depart_auto_id"] = Convert.ToInt64(this.aDepartment.SelectedValue);
                // Stores the department's display text in the row next to its id, so a grid
                // showing lst_name matches without a reload. The row's table must have this
                // column.
                this.CurrentDataRow["lst_name"]           = this.aDepartment.GetText();
                this.CurrentDataRow["flc_contact"] = this.aContactName.Text;
                this.CurrentDataRow["flc_tel1"] = this.aTel1.Text;
                this.CurrentDataRow["flc_tel2"] = this.aTel2.Text;
                this.CurrentDataRow["flc_email"] = this.aEmail.Text;
                this.CurrentDataRow["flc_fax"] = this.aFax.Text;
                
                this.CurrentDataRow["flc_address"] = Address.GetAddress(new Control[]{this.aAddress1,this.aAddress2,this.aAddress3});
                lResult                     = true;                
            }
            return lResult;
        }

        /// <summary>
        /// sender must be a button, because its Caption becomes the window title. Each toolbar
        /// handler gets the grid back as e.ContentControl, since the grid is added with AddContent.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            grid    lGrid   = new grid();

            // The reload handler is attached before the first ReloadData, so the first load and
            // every later refresh run the same query. The query returns only enabled buildings,
            // sorted by name.
            lGrid.ReloadDataRequest += (object sender2, EventArgs e2) =>
            {
                DataTable   lData   = Common.DBController.Fill(@"select Building.*, Listings.lst_name, Listings.lst_othername from Building
                                                                left join Listings on Listings._auto_id = Building.blg_lst_auto_id
                                                                where blg_enabled=1 order by blg_name");
                lGrid.SetDataTable(new DataView(lData));
            };          
            lGrid.ReloadData();

            lGrid.StartAddColumn();
            lGrid.AddColumn("屋苑名稱"              , "lst_name"        , 120   , null, DataGridViewContentAlignment.MiddleLeft , "");
            lGrid.AddColumn("大廈名稱(中)"          , "blg_name"        , -1    , null, DataGridViewContentAlignment.MiddleLeft,  "");
            lGrid.AddColumn("大廈名稱(英)"          , "blg_othername"   , -1    , null, DataGridViewContentAlignment.MiddleLeft,  "");
            lGrid.AddColumn("設定管理費"            , "blg_fee"         , 130   , typeof(int), DataGridViewContentAlignment.MiddleRight,  Common.PriceFormat);
            lGrid.AddColumn("首字串"                , "blg_prefix"      , 100   , null, DataGridViewContentAlignment.MiddleLeft,  "");
            lGrid.AddColumn("流水碼"                , "blg_nextnumber"  , 120   , null, DataGridViewContentAlignment.MiddleLeft,  "");

            lGrid.EndAddColumn();

            // Clicking a row opens the single-argument ShowEditForm and reloads the grid only if
            // that call returns true.
            lGrid.DataRowClicked += (object sender2, EventArgs e2) =>
            {
                         
                if (lGrid.GetDataRow() != null)
                {
                    if (ContactDetailEdit.ShowEditForm(lGrid.GetDataRow()))
                    {
                        lGrid.ReloadData();
                    }
                }                   

            };

            using (editform lListForm = new editform())
            {
                lListForm.ButtonPanelDockStyle  = DockStyle.Top;
                lListForm.Width                 = 960;
                lListForm.Height                = 600;
                lListForm.Text                  = ((button)sender).Caption;
                lListForm.AddButton("加入"       , "add"    , Keys.F2   , true, OnBuildingAdd    , null);
                lListForm.AddButton("更改"       , "edit"   , Keys.F3   , true, OnBuildingEdit   , null);
                lListForm.AddButton("刪除"       , "delete" , Keys.F4   , true, OnBuildingDelete , null);
                lListForm.AddButton("列印"       , "print"  , Keys.F11  , true, null);
                lListForm.AddButton("說明"       , "help"   , Keys.F1   , true, null );
                lListForm.AddButton("關閉"       , "cancel" , Keys.F12  , true, (object sender2, ButtonClickArgs e2) =>
                {
                    lListForm.Close();  
                } );

                lListForm.RefreshButton();

                lListForm.AddContent(lGrid);
                lListForm.ShowDialog();
            }

        }

        /// <summary>
        /// Does nothing when there is no grid or no selected row. The grid reloads only after a
        /// successful edit.
        /// </summary>
        public static void OnBuildingEdit(object sender, ButtonClickArgs e)
        {
            grid    lGrid   = e.ContentControl as grid;
            if (lGrid != null)
            {
                DataRow lRow    = lGrid.GetDataRow();

                if (lRow != null)
                {
                    bool lResult    = ContactDetailEdit.ShowEditForm(lRow);

                    if (lResult)
                        lGrid.ReloadData();
                }  
            }
        }

        public static void OnBuildingAdd(object sender, ButtonClickArgs e)
        {
            grid    lGrid   = e.ContentControl as grid;
            if (lGrid != null)
            {
                bool lResult    = ContactDetailEdit.ShowEditForm(null);

                if (lResult)
                    lGrid.ReloadData();
            }
        }

        /// <summary>
        /// Deletes only after the question dialog returns OK. _auto_id is formatted as a long into
        /// the statement, and the grid reloads only if ExecuteQuery reports success.
        /// </summary>
        public static void OnBuildingDelete(object sender, ButtonClickArgs e )
        {
            grid    lGrid   = e.ContentControl as grid;
            if (lGrid != null)
            {
                DataRow lRow    = lGrid.GetDataRow();

                if (lRow != null)
                {
                    if (Common.ShowMessage("是否確定刪除記錄？", IxraFen.General.Message.MessageType.Question) == DialogResult.OK)
                    {
                        long lAutoID    = Convert.ToInt64(lRow["_auto_id"]);
                        if (Common.DBController.ExecuteQuery(string.Format("delete from Building where _auto_id = {0}", lAutoID)))
                        {
                            lGrid.ReloadData();
                        }
                    }
                }  
            }
        }

        /// <summary>
        /// Returns false without showing any form.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow)
        {
            bool lResult    = false;

            return lResult;
        }

        /// <summary>
        /// When pDataRow is null, LoadData is not called and the constructor's cleared state
        /// remains. CustomerName and Company are set before loading, and LoadData does not change
        /// them.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow , string pTitle, string pCustomerName, string pCompany, ref long pNewAutoID)
        {
            bool lResult        = false;
            ContactDetailEdit lUserControl  = new ContactDetailEdit();
            lUserControl.CustomerName       = pCustomerName;
            lUserControl.Company            = pCompany;

            if (pDataRow != null)
                lUserControl.LoadData(pDataRow);

            using (editform lEditForm = new editform())
            {
                lEditForm.ButtonPanelDockStyle  = DockStyle.Bottom;
                lEditForm.Text                  = pTitle;

                lEditForm.AddButton("說明"             , "help"    , Keys.F1   , true, null );
                // This one instance is passed to the save button and read back after the dialog
                // closes. It is how OnSaveData hands an id back across the modal call.
                AutoIDArgs lAutoID = new AutoIDArgs(-1);
                lEditForm.AddButton("儲存"             , "save"    , Keys.F4   , false,OnSaveData,    lAutoID);
                lEditForm.AddButton("關閉"             , "cancel"  , Keys.F12  , false, (object sender2, ButtonClickArgs e2) =>
                {
                    lEditForm.Close();  
                } );

                lEditForm.RefreshButton();

                lEditForm.AddContent(lUserControl,true);
                // OnSaveData sets the form's DialogResult to OK, which closes the modal dialog.
                // The close button only calls Close, so ShowDialog returns a result other than OK,
                // and pNewAutoID keeps its earlier value.
                if (lEditForm.ShowDialog()  == DialogResult.OK)
                {
                    lResult             = true;
                    pNewAutoID          = lAutoID.AutoID;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Invalid input or a failed SaveData leaves DialogResult unset, so the dialog stays open
        /// for correction. The id is written back in every case.
        /// </summary>
        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            long lNewAutoID         = -1;
            ContactDetailEdit lUserControl = e.ContentControl as ContactDetailEdit;    
            if (lUserControl != null)
            {
                if (lUserControl.IsValid())
                {
                    if (lUserControl.SaveData(ref lNewAutoID))
                    {
                        e.MainForm.DialogResult         = DialogResult.OK;
                    }
                }                            
            }

            // lNewAutoID is still -1 here because SaveData does not assign it. After a successful
            // save, the caller therefore receives -1.
            AutoIDArgs lAutoID  = e.Args as AutoIDArgs;
            lAutoID.AutoID      = lNewAutoID;
           
        }

        /// <summary>
        /// Standard designer disposal: frees the components container, then lets the base class
        /// dispose the child controls.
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
        /// The TabIndex values run from the two disabled fields through name, department, phones,
        /// fax and email to the three address lines, which sets the keyboard order.
        /// </summary>
        private void InitializeComponent()
        {
            this.aCustomerName = new TextBox();
            this.label18 = new Label();
            this.label1 = new Label();
            this.aCompany = new TextBox();
            this.label2 = new Label();
            this.aContactName = new TextBox();
            this.label3 = new Label();
            this.aTel1 = new TextBox();
            this.label4 = new Label();
            this.aFax = new TextBox();
            this.label5 = new Label();
            this.aTel2 = new TextBox();
            this.label23 = new Label();
            this.label6 = new Label();
            this.aEmail = new TextBox();
            this.aAddress3 = new TextBox();
            this.aAddress2 = new TextBox();
            this.aAddress1 = new TextBox();
            this.label20 = new Label();
            this.aDepartment = new ListingCommand();
            this.SuspendLayout();
            // 
            // aCustomerName
            // 
            this.aCustomerName.Enabled = false;
            this.aCustomerName.Location = new Point(112, 21);
            this.aCustomerName.Name = "aCustomerName";
            this.aCustomerName.Size = new Size(318, 28);
            this.aCustomerName.TabIndex = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(59, 24);
            this.label18.Name = "label18";
            this.label18.Size = new Size(45, 20);
            this.label18.TabIndex = 15;
            this.label18.Text = "名稱:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(27, 61);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "物業門牌:";
            // 
            // aCompany
            // 
            this.aCompany.Enabled = false;
            this.aCompany.Location = new Point(112, 58);
            this.aCompany.Name = "aCompany";
            this.aCompany.Size = new Size(318, 28);
            this.aCompany.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 116);
            this.label2.Name = "label2";
            this.label2.Size = new Size(93, 20);
            this.label2.TabIndex = 15;
            this.label2.Text = "聯絡人名稱:";
            // 
            // aContactName
            // 
            this.aContactName.Location = new Point(112, 113);
            this.aContactName.Name = "aContactName";
            this.aContactName.Size = new Size(318, 28);
            this.aContactName.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(59, 194);
            this.label3.Name = "label3";
            this.label3.Size = new Size(45, 20);
            this.label3.TabIndex = 15;
            this.label3.Text = "電話:";
            // 
            // aTel1
            // 
            this.aTel1.Location = new Point(112, 190);
            this.aTel1.Name = "aTel1";
            this.aTel1.Size = new Size(321, 28);
            this.aTel1.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(59, 227);
            this.label4.Name = "label4";
            this.label4.Size = new Size(45, 20);
            this.label4.TabIndex = 15;
            this.label4.Text = "傳真:";
            // 
            // aFax
            // 
            this.aFax.Location = new Point(112, 224);
            this.aFax.Name = "aFax";
            this.aFax.Size = new Size(321, 28);
            this.aFax.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(59, 264);
            this.label5.Name = "label5";
            this.label5.Size = new Size(45, 20);
            this.label5.TabIndex = 15;
            this.label5.Text = "手提:";
            // 
            // aTel2
            // 
            this.aTel2.Location = new Point(112, 260);
            this.aTel2.Name = "aTel2";
            this.aTel2.Size = new Size(321, 28);
            this.aTel2.TabIndex = 6;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(59, 155);
            this.label23.Name = "label23";
            this.label23.Size = new Size(45, 20);
            this.label23.TabIndex = 20;
            this.label23.Text = "部門:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(59, 300);
            this.label6.Name = "label6";
            this.label6.Size = new Size(45, 20);
            this.label6.TabIndex = 15;
            this.label6.Text = "電郵:";
            // 
            // aEmail
            // 
            this.aEmail.Location = new Point(112, 297);
            this.aEmail.Name = "aEmail";
            this.aEmail.Size = new Size(321, 28);
            this.aEmail.TabIndex = 7;
            // 
            // aAddress3
            // 
            this.aAddress3.Location = new Point(112, 406);
            this.aAddress3.Name = "aAddress3";
            this.aAddress3.Size = new Size(321, 28);
            this.aAddress3.TabIndex = 10;
            // 
            // aAddress2
            // 
            this.aAddress2.Location = new Point(112, 368);
            this.aAddress2.Name = "aAddress2";
            this.aAddress2.Size = new Size(321, 28);
            this.aAddress2.TabIndex = 9;
            // 
            // aAddress1
            // 
            this.aAddress1.Location = new Point(112, 331);
            this.aAddress1.Name = "aAddress1";
            this.aAddress1.Size = new Size(321, 28);
            this.aAddress1.TabIndex = 8;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(27, 335);
            this.label20.Name = "label20";
            this.label20.Size = new Size(77, 20);
            this.label20.TabIndex = 25;
            this.label20.Text = "聯絡地址:";
            // 
            // aDepartment
            // 
            this.aDepartment.Caption = "";
            this.aDepartment.CheckSql = "";
            this.aDepartment.Font = new Font("Microsoft JhengHei UI", 12F);
            this.aDepartment.Location = new Point(109, 147);
            this.aDepartment.Margin = new Padding(5, 4, 5, 4);
            this.aDepartment.Name = "aDepartment";
            this.aDepartment.SelectedValue = null;
            this.aDepartment.Size = new Size(321, 42);
            this.aDepartment.TabIndex = 3;
            this.aDepartment.Type = ListingType.Area;
            // 
            // ContactDetailEdit
            // 
            this.AutoScaleDimensions = new SizeF(10F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.aAddress3);
            this.Controls.Add(this.aAddress2);
            this.Controls.Add(this.aAddress1);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.aEmail);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.aTel2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.aFax);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.aTel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.aContactName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aCompany);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aCustomerName);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.aDepartment);
            this.Font = new Font("Microsoft JhengHei UI", 12F);
            this.Margin = new Padding(5, 4, 5, 4);
            this.Name = "ContactDetailEdit";
            this.Size = new Size(458, 450);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Argument object for the save button. A reference type is used so the value OnSaveData
        /// writes is visible to ShowEditForm afterward.
        /// </summary>
        private class AutoIDArgs : EventArgs
        {
            public  long    AutoID = -1;
            public AutoIDArgs(long pAutoID) { this.AutoID = pAutoID;}
        }
    }
}
