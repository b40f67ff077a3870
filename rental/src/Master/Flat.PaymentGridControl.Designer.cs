namespace rental.Master
{
    partial class PaymentGridControl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentGridControl));
            this.aPayment = new System.Windows.Forms.DataGridView();
            this.aIsHistory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aCOA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aPaymentCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aBottomPanel = new System.Windows.Forms.Panel();
            this.aTotalAmount = new System.Windows.Forms.Label();
            this.aAdd = new memdb.controls.button();
            this.aDelete = new memdb.controls.button();
            this.aEdit = new memdb.controls.button();
            this.aChartOfAccount = new System.Windows.Forms.ComboBox();
            this.aFilterCaption = new System.Windows.Forms.Label();
            this.aFilterPanel = new System.Windows.Forms.Panel();
            this.aPaidStatus = new memdb.controls.arraycombo();
            ((System.ComponentModel.ISupportInitialize)(this.aPayment)).BeginInit();
            this.aBottomPanel.SuspendLayout();
            this.aFilterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aPayment
            // 
            this.aPayment.AllowUserToAddRows = false;
            this.aPayment.AllowUserToDeleteRows = false;
            this.aPayment.AllowUserToResizeRows = false;
            this.aPayment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.aPayment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aIsHistory,
            this.aDate,
            this.aCOA,
            this.aAmount,
            this.aPaymentCode,
            this.aRemark});
            this.aPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aPayment.Location = new System.Drawing.Point(0, 0);
            this.aPayment.MultiSelect = false;
            this.aPayment.Name = "aPayment";
            this.aPayment.ReadOnly = true;
            this.aPayment.RowHeadersVisible = false;
            this.aPayment.RowTemplate.Height = 24;
            this.aPayment.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.aPayment.Size = new System.Drawing.Size(606, 259);
            this.aPayment.TabIndex = 6;
            // 
            // aIsHistory
            // 
            this.aIsHistory.HeaderText = " ";
            this.aIsHistory.Name = "aIsHistory";
            this.aIsHistory.ReadOnly = true;
            this.aIsHistory.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aIsHistory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.aIsHistory.Width = 20;
            // 
            // aDate
            // 
            this.aDate.HeaderText = "日期";
            this.aDate.Name = "aDate";
            this.aDate.ReadOnly = true;
            this.aDate.Width = 120;
            // 
            // aCOA
            // 
            this.aCOA.HeaderText = "會計科目";
            this.aCOA.Name = "aCOA";
            this.aCOA.ReadOnly = true;
            // 
            // aAmount
            // 
            this.aAmount.HeaderText = "金額";
            this.aAmount.Name = "aAmount";
            this.aAmount.ReadOnly = true;
            this.aAmount.Width = 120;
            // 
            // aPaymentCode
            // 
            this.aPaymentCode.HeaderText = "應付編號";
            this.aPaymentCode.Name = "aPaymentCode";
            this.aPaymentCode.ReadOnly = true;
            this.aPaymentCode.Width = 135;
            // 
            // aRemark
            // 
            this.aRemark.HeaderText = "備註";
            this.aRemark.Name = "aRemark";
            this.aRemark.ReadOnly = true;
            this.aRemark.Width = 130;
            // 
            // aBottomPanel
            // 
            this.aBottomPanel.Controls.Add(this.aFilterPanel);
            this.aBottomPanel.Controls.Add(this.aTotalAmount);
            this.aBottomPanel.Controls.Add(this.aAdd);
            this.aBottomPanel.Controls.Add(this.aDelete);
            this.aBottomPanel.Controls.Add(this.aEdit);
            this.aBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aBottomPanel.Location = new System.Drawing.Point(0, 259);
            this.aBottomPanel.Name = "aBottomPanel";
            this.aBottomPanel.Size = new System.Drawing.Size(606, 41);
            this.aBottomPanel.TabIndex = 7;
            // 
            // aTotalAmount
            // 
            this.aTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aTotalAmount.Location = new System.Drawing.Point(261, 7);
            this.aTotalAmount.Name = "aTotalAmount";
            this.aTotalAmount.Size = new System.Drawing.Size(342, 29);
            this.aTotalAmount.TabIndex = 3;
            this.aTotalAmount.Text = "0";
            this.aTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aAdd
            // 
            this.aAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aAdd.BackgroundImage")));
            this.aAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aAdd.Caption = "加入";
            this.aAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aAdd.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aAdd.Image = global::rental.Properties.Resources.insert;
            this.aAdd.Key = null;
            this.aAdd.Location = new System.Drawing.Point(3, 7);
            this.aAdd.Name = "aAdd";
            this.aAdd.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aAdd.Size = new System.Drawing.Size(80, 30);
            this.aAdd.TabIndex = 0;
            this.aAdd.TabStop = false;
            this.aAdd.Text = "加入";
            this.aAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aAdd.UseVisualStyleBackColor = false;
            this.aAdd.Visible = false;
            this.aAdd.WidthCount = 1;
            // 
            // aDelete
            // 
            this.aDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aDelete.BackgroundImage")));
            this.aDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aDelete.Caption = "刪除";
            this.aDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aDelete.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aDelete.Image = global::rental.Properties.Resources.delete;
            this.aDelete.Key = null;
            this.aDelete.Location = new System.Drawing.Point(175, 7);
            this.aDelete.Name = "aDelete";
            this.aDelete.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aDelete.Size = new System.Drawing.Size(80, 30);
            this.aDelete.TabIndex = 2;
            this.aDelete.TabStop = false;
            this.aDelete.Text = "刪除";
            this.aDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aDelete.UseVisualStyleBackColor = false;
            this.aDelete.Visible = false;
            this.aDelete.WidthCount = 1;
            // 
            // aEdit
            // 
            this.aEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aEdit.BackgroundImage")));
            this.aEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aEdit.Caption = "更改";
            this.aEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aEdit.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aEdit.Image = global::rental.Properties.Resources.edit;
            this.aEdit.Key = null;
            this.aEdit.Location = new System.Drawing.Point(89, 7);
            this.aEdit.Name = "aEdit";
            this.aEdit.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aEdit.Size = new System.Drawing.Size(80, 30);
            this.aEdit.TabIndex = 1;
            this.aEdit.TabStop = false;
            this.aEdit.Text = "更改";
            this.aEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aEdit.UseVisualStyleBackColor = false;
            this.aEdit.Visible = false;
            this.aEdit.WidthCount = 1;
            // 
            // aChartOfAccount
            // 
            this.aChartOfAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aChartOfAccount.DropDownWidth = 300;
            this.aChartOfAccount.FormattingEnabled = true;
            this.aChartOfAccount.Location = new System.Drawing.Point(86, 7);
            this.aChartOfAccount.Name = "aChartOfAccount";
            this.aChartOfAccount.Size = new System.Drawing.Size(158, 28);
            this.aChartOfAccount.TabIndex = 0;
            this.aChartOfAccount.SelectedIndexChanged += new System.EventHandler(this.aChartOfAccount_SelectedIndexChanged);
            // 
            // aFilterCaption
            // 
            this.aFilterCaption.AutoSize = true;
            this.aFilterCaption.Location = new System.Drawing.Point(3, 11);
            this.aFilterCaption.Name = "aFilterCaption";
            this.aFilterCaption.Size = new System.Drawing.Size(77, 20);
            this.aFilterCaption.TabIndex = 17;
            this.aFilterCaption.Text = "會計科目:";
            // 
            // aFilterPanel
            // 
            this.aFilterPanel.Controls.Add(this.aPaidStatus);
            this.aFilterPanel.Controls.Add(this.aFilterCaption);
            this.aFilterPanel.Controls.Add(this.aChartOfAccount);
            this.aFilterPanel.Location = new System.Drawing.Point(133, 0);
            this.aFilterPanel.Name = "aFilterPanel";
            this.aFilterPanel.Size = new System.Drawing.Size(392, 41);
            this.aFilterPanel.TabIndex = 18;
            this.aFilterPanel.Visible = false;
            // 
            // aPaidStatus
            // 
            this.aPaidStatus.DisplayMember = "Display";
            this.aPaidStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aPaidStatus.FormattingEnabled = true;
            this.aPaidStatus.Location = new System.Drawing.Point(250, 7);
            this.aPaidStatus.Name = "aPaidStatus";
            this.aPaidStatus.Size = new System.Drawing.Size(96, 28);
            this.aPaidStatus.TabIndex = 1;
            this.aPaidStatus.ValueMember = "Value";
            this.aPaidStatus.SelectedIndexChanged += new System.EventHandler(this.aPaidStatus_SelectedIndexChanged);
            // 
            // PaymentGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aPayment);
            this.Controls.Add(this.aBottomPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "PaymentGridControl";
            this.Size = new System.Drawing.Size(606, 300);
            ((System.ComponentModel.ISupportInitialize)(this.aPayment)).EndInit();
            this.aBottomPanel.ResumeLayout(false);
            this.aFilterPanel.ResumeLayout(false);
            this.aFilterPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView aPayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn aIsHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn aDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn aCOA;
        private System.Windows.Forms.DataGridViewTextBoxColumn aAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn aPaymentCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn aRemark;
        private System.Windows.Forms.Panel aBottomPanel;
        private System.Windows.Forms.Label aTotalAmount;
        private memdb.controls.button aAdd;
        private memdb.controls.button aDelete;
        private memdb.controls.button aEdit;
        private System.Windows.Forms.Panel aFilterPanel;
        private System.Windows.Forms.Label aFilterCaption;
        private System.Windows.Forms.ComboBox aChartOfAccount;
        private memdb.controls.arraycombo aPaidStatus;
    }
}
