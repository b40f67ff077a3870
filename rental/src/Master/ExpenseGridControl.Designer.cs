namespace rental.Master
{
    partial class ExpenseGridControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.aGrid = new System.Windows.Forms.DataGridView();
            this.aIsAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aItemDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aItemAccountCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aItemAccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aItemAccountType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aItemAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aItemApply = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.aCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.aGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // aGrid
            // 
            this.aGrid.AllowUserToAddRows = false;
            this.aGrid.AllowUserToDeleteRows = false;
            this.aGrid.AllowUserToResizeRows = false;
            this.aGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.aGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aIsAuto,
            this.aCode,
            this.aItemDate,
            this.aItemAccountCode,
            this.aItemAccountName,
            this.aItemAccountType,
            this.aItemAmount,
            this.aItemApply,
            this.aCost,
            this.aRemark});
            this.aGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aGrid.Location = new System.Drawing.Point(0, 0);
            this.aGrid.MultiSelect = false;
            this.aGrid.Name = "aGrid";
            this.aGrid.ReadOnly = true;
            this.aGrid.RowHeadersVisible = false;
            this.aGrid.RowTemplate.Height = 24;
            this.aGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.aGrid.Size = new System.Drawing.Size(622, 254);
            this.aGrid.TabIndex = 12;
            this.aGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.aGrid_CellClick);
            // 
            // aIsAuto
            // 
            this.aIsAuto.DataPropertyName = "is_auto";
            this.aIsAuto.HeaderText = " ";
            this.aIsAuto.Name = "aIsAuto";
            this.aIsAuto.ReadOnly = true;
            this.aIsAuto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.aIsAuto.Width = 20;
            // 
            // aCode
            // 
            this.aCode.DataPropertyName = "flat_code";
            this.aCode.HeaderText = "編號";
            this.aCode.Name = "aCode";
            this.aCode.ReadOnly = true;
            this.aCode.Visible = false;
            // 
            // aItemDate
            // 
            this.aItemDate.DataPropertyName = "exp_date";
            this.aItemDate.HeaderText = "日期";
            this.aItemDate.Name = "aItemDate";
            this.aItemDate.ReadOnly = true;
            this.aItemDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.aItemDate.Width = 120;
            // 
            // aItemAccountCode
            // 
            this.aItemAccountCode.DataPropertyName = "acc_code";
            this.aItemAccountCode.HeaderText = "款項編號";
            this.aItemAccountCode.Name = "aItemAccountCode";
            this.aItemAccountCode.ReadOnly = true;
            this.aItemAccountCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.aItemAccountCode.Visible = false;
            // 
            // aItemAccountName
            // 
            this.aItemAccountName.DataPropertyName = "exp_remark";
            this.aItemAccountName.HeaderText = "款項名稱";
            this.aItemAccountName.Name = "aItemAccountName";
            this.aItemAccountName.ReadOnly = true;
            this.aItemAccountName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.aItemAccountName.Width = 200;
            // 
            // aItemAccountType
            // 
            this.aItemAccountType.DataPropertyName = "acc_name";
            this.aItemAccountType.HeaderText = "款項類別";
            this.aItemAccountType.Name = "aItemAccountType";
            this.aItemAccountType.ReadOnly = true;
            this.aItemAccountType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.aItemAccountType.Width = 150;
            // 
            // aItemAmount
            // 
            this.aItemAmount.DataPropertyName = "exp_amount";
            this.aItemAmount.HeaderText = "費用";
            this.aItemAmount.Name = "aItemAmount";
            this.aItemAmount.ReadOnly = true;
            this.aItemAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // aItemApply
            // 
            this.aItemApply.DataPropertyName = "is_checked";
            this.aItemApply.HeaderText = "支付";
            this.aItemApply.Name = "aItemApply";
            this.aItemApply.ReadOnly = true;
            this.aItemApply.Width = 80;
            // 
            // aCost
            // 
            this.aCost.DataPropertyName = "exp_cost";
            this.aCost.HeaderText = "成本";
            this.aCost.Name = "aCost";
            this.aCost.ReadOnly = true;
            // 
            // aRemark
            // 
            this.aRemark.DataPropertyName = "exp_description";
            this.aRemark.HeaderText = "備註";
            this.aRemark.Name = "aRemark";
            this.aRemark.ReadOnly = true;
            // 
            // ExpenseGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aGrid);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ExpenseGridControl";
            this.Size = new System.Drawing.Size(622, 254);
            ((System.ComponentModel.ISupportInitialize)(this.aGrid)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView aGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn aIsAuto;
        private System.Windows.Forms.DataGridViewTextBoxColumn aCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn aItemDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn aItemAccountCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn aItemAccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn aItemAccountType;
        private System.Windows.Forms.DataGridViewTextBoxColumn aItemAmount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn aItemApply;
        private System.Windows.Forms.DataGridViewTextBoxColumn aCost;
        private System.Windows.Forms.DataGridViewTextBoxColumn aRemark;
    }
}
