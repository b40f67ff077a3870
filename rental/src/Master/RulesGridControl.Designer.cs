namespace rental.Master
{
    partial class RulesGridControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rental.Master.RulesGridControl));
            this.aRules = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.aTotalAmount = new System.Windows.Forms.Label();
            this.aRulesAdd = new memdb.controls.button();
            this.aRulesDelete = new memdb.controls.button();
            this.aRulesEdit = new memdb.controls.button();
            this.aRulesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aAccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aPause = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.aTotalCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.aRules)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aRules
            // 
            this.aRules.AllowUserToAddRows = false;
            this.aRules.AllowUserToDeleteRows = false;
            this.aRules.AllowUserToResizeRows = false;
            this.aRules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.aRules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aRulesName,
            this.aAmount,
            this.aAccountName,
            this.aDay,
            this.aPause,
            this.aTotalCount});
            this.aRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aRules.Location = new System.Drawing.Point(0, 0);
            this.aRules.MultiSelect = false;
            this.aRules.Name = "aRules";
            this.aRules.ReadOnly = true;
            this.aRules.RowHeadersVisible = false;
            this.aRules.RowTemplate.Height = 24;
            this.aRules.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.aRules.Size = new System.Drawing.Size(518, 262);
            this.aRules.TabIndex = 2;
            this.aRules.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.aRules_CellDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.aTotalAmount);
            this.panel1.Controls.Add(this.aRulesAdd);
            this.panel1.Controls.Add(this.aRulesDelete);
            this.panel1.Controls.Add(this.aRulesEdit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 262);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(518, 41);
            this.panel1.TabIndex = 3;
            // 
            // aTotalAmount
            // 
            this.aTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aTotalAmount.Location = new System.Drawing.Point(261, 7);
            this.aTotalAmount.Name = "aTotalAmount";
            this.aTotalAmount.Size = new System.Drawing.Size(254, 29);
            this.aTotalAmount.TabIndex = 3;
            this.aTotalAmount.Text = "0";
            this.aTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aRulesAdd
            // 
            this.aRulesAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aRulesAdd.BackgroundImage")));
            this.aRulesAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aRulesAdd.Caption = "加入";
            this.aRulesAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aRulesAdd.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aRulesAdd.Image = global::rental.Properties.Resources.insert;
            this.aRulesAdd.Location = new System.Drawing.Point(3, 7);
            this.aRulesAdd.Name = "aRulesAdd";
            this.aRulesAdd.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aRulesAdd.Size = new System.Drawing.Size(80, 30);
            this.aRulesAdd.TabIndex = 0;
            this.aRulesAdd.TabStop = false;
            this.aRulesAdd.Text = "加入";
            this.aRulesAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aRulesAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aRulesAdd.UseVisualStyleBackColor = false;
            this.aRulesAdd.WidthCount = 1;
            this.aRulesAdd.Click += new System.EventHandler(this.aRulesAdd_Click);
            // 
            // aRulesDelete
            // 
            this.aRulesDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aRulesDelete.BackgroundImage")));
            this.aRulesDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aRulesDelete.Caption = "刪除";
            this.aRulesDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aRulesDelete.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aRulesDelete.Image = global::rental.Properties.Resources.delete;
            this.aRulesDelete.Location = new System.Drawing.Point(175, 7);
            this.aRulesDelete.Name = "aRulesDelete";
            this.aRulesDelete.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aRulesDelete.Size = new System.Drawing.Size(80, 30);
            this.aRulesDelete.TabIndex = 2;
            this.aRulesDelete.TabStop = false;
            this.aRulesDelete.Text = "刪除";
            this.aRulesDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aRulesDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aRulesDelete.UseVisualStyleBackColor = false;
            this.aRulesDelete.WidthCount = 1;
            this.aRulesDelete.Click += new System.EventHandler(this.aRulesDelete_Click);
            // 
            // aRulesEdit
            // 
            this.aRulesEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aRulesEdit.BackgroundImage")));
            this.aRulesEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aRulesEdit.Caption = "更改";
            this.aRulesEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aRulesEdit.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aRulesEdit.Image = global::rental.Properties.Resources.edit;
            this.aRulesEdit.Location = new System.Drawing.Point(89, 7);
            this.aRulesEdit.Name = "aRulesEdit";
            this.aRulesEdit.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aRulesEdit.Size = new System.Drawing.Size(80, 30);
            this.aRulesEdit.TabIndex = 1;
            this.aRulesEdit.TabStop = false;
            this.aRulesEdit.Text = "更改";
            this.aRulesEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aRulesEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aRulesEdit.UseVisualStyleBackColor = false;
            this.aRulesEdit.WidthCount = 1;
            this.aRulesEdit.Click += new System.EventHandler(this.aRulesEdit_Click);
            // 
            // aRulesName
            // 
            this.aRulesName.HeaderText = "名稱";
            this.aRulesName.Name = "aRulesName";
            this.aRulesName.ReadOnly = true;
            this.aRulesName.Width = 135;
            // 
            // aAmount
            // 
            this.aAmount.HeaderText = "金額";
            this.aAmount.Name = "aAmount";
            this.aAmount.ReadOnly = true;
            this.aAmount.Width = 80;
            // 
            // aAccountName
            // 
            this.aAccountName.HeaderText = "支出";
            this.aAccountName.Name = "aAccountName";
            this.aAccountName.ReadOnly = true;
            this.aAccountName.Width = 80;
            // 
            // aDay
            // 
            this.aDay.HeaderText = "生成日";
            this.aDay.Name = "aDay";
            this.aDay.ReadOnly = true;
            this.aDay.Width = 80;
            // 
            // aPause
            // 
            this.aPause.HeaderText = "暫停";
            this.aPause.Name = "aPause";
            this.aPause.ReadOnly = true;
            this.aPause.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aPause.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.aPause.Width = 80;
            // 
            // aTotalCount
            // 
            this.aTotalCount.HeaderText = "已生成";
            this.aTotalCount.Name = "aTotalCount";
            this.aTotalCount.ReadOnly = true;
            this.aTotalCount.Width = 80;
            // 
            // RulesGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aRules);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "RulesGridControl";
            this.Size = new System.Drawing.Size(518, 303);
            ((System.ComponentModel.ISupportInitialize)(this.aRules)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.DataGridView aRules;
        private System.Windows.Forms.Panel panel1;
        private memdb.controls.button aRulesAdd;
        private memdb.controls.button aRulesDelete;
        private memdb.controls.button aRulesEdit;
        protected System.Windows.Forms.Label aTotalAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn aRulesName;
        private System.Windows.Forms.DataGridViewTextBoxColumn aAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn aAccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn aDay;
        private System.Windows.Forms.DataGridViewCheckBoxColumn aPause;
        private System.Windows.Forms.DataGridViewTextBoxColumn aTotalCount;
    }
}
