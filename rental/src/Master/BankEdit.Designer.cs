namespace rental.Master
{
    partial class BankEdit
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
            this.aChartOfAccount = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.aName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.aAccount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.aBalance = new memdb.controls.numberinput();
            this.aStartDateRemark = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // aChartOfAccount
            // 
            this.aChartOfAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aChartOfAccount.FormattingEnabled = true;
            this.aChartOfAccount.Location = new System.Drawing.Point(95, 113);
            this.aChartOfAccount.Name = "aChartOfAccount";
            this.aChartOfAccount.Size = new System.Drawing.Size(300, 28);
            this.aChartOfAccount.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 117);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 20);
            this.label5.TabIndex = 19;
            this.label5.Text = "會計科目:";
            // 
            // aName
            // 
            this.aName.Location = new System.Drawing.Point(95, 23);
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(140, 28);
            this.aName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 18;
            this.label3.Text = "名稱:";
            // 
            // aAccount
            // 
            this.aAccount.Location = new System.Drawing.Point(95, 68);
            this.aAccount.Name = "aAccount";
            this.aAccount.Size = new System.Drawing.Size(300, 28);
            this.aAccount.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 20);
            this.label1.TabIndex = 21;
            this.label1.Text = "戶口號碼:";
            // 
            // aRemark
            // 
            this.aRemark.Location = new System.Drawing.Point(95, 158);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aRemark.Size = new System.Drawing.Size(300, 136);
            this.aRemark.TabIndex = 3;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(42, 158);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(45, 20);
            this.label29.TabIndex = 46;
            this.label29.Text = "備註:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 315);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 20);
            this.label9.TabIndex = 48;
            this.label9.Text = "初始金額:";
            // 
            // aBalance
            // 
            this.aBalance.Location = new System.Drawing.Point(95, 311);
            this.aBalance.Name = "aBalance";
            this.aBalance.Size = new System.Drawing.Size(140, 28);
            this.aBalance.TabIndex = 4;
            this.aBalance.Text = "0";
            this.aBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // aStartDateRemark
            // 
            this.aStartDateRemark.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aStartDateRemark.ForeColor = System.Drawing.Color.Red;
            this.aStartDateRemark.Location = new System.Drawing.Point(241, 315);
            this.aStartDateRemark.Name = "aStartDateRemark";
            this.aStartDateRemark.Size = new System.Drawing.Size(398, 42);
            this.aStartDateRemark.TabIndex = 49;
            this.aStartDateRemark.Text = "-";
            // 
            // BankEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aStartDateRemark);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.aBalance);
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.aAccount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aChartOfAccount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "BankEdit";
            this.Size = new System.Drawing.Size(642, 386);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox aChartOfAccount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox aName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox aAccount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label9;
        private memdb.controls.numberinput aBalance;
        private System.Windows.Forms.Label aStartDateRemark;
    }
}
