namespace rental.Master
{
    partial class InvoiceEdit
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
            this.aTopPanel = new System.Windows.Forms.Panel();
            this.aFlatCaption = new System.Windows.Forms.Label();
            this.aFlat = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.aCustomer = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.aCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.aDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.aBank = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.aAmount = new memdb.controls.numberinput();
            this.label6 = new System.Windows.Forms.Label();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.aTotal = new System.Windows.Forms.Label();
            this.aCheckAll = new System.Windows.Forms.CheckBox();
            this.aExpense = new rental.Master.ExpenseGridControl();
            this.aTopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aTopPanel
            // 
            this.aTopPanel.Controls.Add(this.aFlatCaption);
            this.aTopPanel.Controls.Add(this.aFlat);
            this.aTopPanel.Controls.Add(this.label1);
            this.aTopPanel.Controls.Add(this.aCustomer);
            this.aTopPanel.Controls.Add(this.label2);
            this.aTopPanel.Controls.Add(this.aCode);
            this.aTopPanel.Controls.Add(this.label3);
            this.aTopPanel.Controls.Add(this.aDate);
            this.aTopPanel.Controls.Add(this.label4);
            this.aTopPanel.Controls.Add(this.aBank);
            this.aTopPanel.Controls.Add(this.label5);
            this.aTopPanel.Controls.Add(this.aAmount);
            this.aTopPanel.Controls.Add(this.label6);
            this.aTopPanel.Controls.Add(this.aRemark);
            this.aTopPanel.Controls.Add(this.label7);
            this.aTopPanel.Controls.Add(this.aTotal);
            this.aTopPanel.Controls.Add(this.aCheckAll);
            this.aTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aTopPanel.Location = new System.Drawing.Point(0, 0);
            this.aTopPanel.Name = "aTopPanel";
            this.aTopPanel.Size = new System.Drawing.Size(900, 120);
            // 
            // aFlatCaption
            // 
            this.aFlatCaption.AutoSize = true;
            this.aFlatCaption.Location = new System.Drawing.Point(22, 14);
            this.aFlatCaption.Name = "aFlatCaption";
            this.aFlatCaption.Size = new System.Drawing.Size(45, 20);
            this.aFlatCaption.Text = "物業:";
            // 
            // aFlat
            // 
            this.aFlat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aFlat.FormattingEnabled = true;
            this.aFlat.Location = new System.Drawing.Point(95, 10);
            this.aFlat.Name = "aFlat";
            this.aFlat.Size = new System.Drawing.Size(180, 28);
            this.aFlat.TabIndex = 0;
            this.aFlat.SelectedIndexChanged += new System.EventHandler(this.aFlat_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(290, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.Text = "客戶:";
            // 
            // aCustomer
            // 
            this.aCustomer.AutoSize = true;
            this.aCustomer.AutoSize = false;
            this.aCustomer.Location = new System.Drawing.Point(341, 14);
            this.aCustomer.Name = "aCustomer";
            this.aCustomer.Size = new System.Drawing.Size(200, 20);
            this.aCustomer.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(560, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 20);
            this.label2.Text = "收據編號:";
            // 
            // aCode
            // 
            this.aCode.ReadOnly = true;
            this.aCode.Location = new System.Drawing.Point(643, 10);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(180, 28);
            this.aCode.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.Text = "日期:";
            // 
            // aDate
            // 
            this.aDate.CustomFormat = "yyyy/MM/dd";
            this.aDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate.Location = new System.Drawing.Point(95, 45);
            this.aDate.Name = "aDate";
            this.aDate.Size = new System.Drawing.Size(180, 28);
            this.aDate.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(290, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.Text = "銀行:";
            // 
            // aBank
            // 
            this.aBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aBank.FormattingEnabled = true;
            this.aBank.Location = new System.Drawing.Point(341, 45);
            this.aBank.Name = "aBank";
            this.aBank.Size = new System.Drawing.Size(200, 28);
            this.aBank.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(560, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 20);
            this.label5.Text = "繳付金額:";
            // 
            // aAmount
            // 
            this.aAmount.AllowDecimal = false;
            this.aAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aAmount.Location = new System.Drawing.Point(643, 45);
            this.aAmount.Name = "aAmount";
            this.aAmount.Size = new System.Drawing.Size(180, 28);
            this.aAmount.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 84);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 20);
            this.label6.Text = "備註:";
            // 
            // aRemark
            // 
            this.aRemark.Location = new System.Drawing.Point(95, 80);
            this.aRemark.Name = "aRemark";
            this.aRemark.Size = new System.Drawing.Size(446, 28);
            this.aRemark.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(560, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 20);
            this.label7.Text = "所選總額:";
            // 
            // aTotal
            // 
            this.aTotal.AutoSize = true;
            this.aTotal.AutoSize = false;
            this.aTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aTotal.Location = new System.Drawing.Point(643, 84);
            this.aTotal.Name = "aTotal";
            this.aTotal.Size = new System.Drawing.Size(180, 20);
            this.aTotal.Text = "0";
            // 
            // aCheckAll
            // 
            this.aCheckAll.AutoSize = true;
            this.aCheckAll.Location = new System.Drawing.Point(835, 83);
            this.aCheckAll.Name = "aCheckAll";
            this.aCheckAll.Size = new System.Drawing.Size(60, 24);
            this.aCheckAll.TabIndex = 6;
            this.aCheckAll.Text = "全選";
            this.aCheckAll.CheckedChanged += new System.EventHandler(this.aCheckAll_CheckedChanged);
            // 
            // aExpense
            // 
            this.aExpense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aExpense.Location = new System.Drawing.Point(0, 120);
            this.aExpense.Name = "aExpense";
            this.aExpense.Size = new System.Drawing.Size(900, 330);
            this.aExpense.TabIndex = 7;
            // 
            // InvoiceEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aExpense);
            this.Controls.Add(this.aTopPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "InvoiceEdit";
            this.Size = new System.Drawing.Size(900, 450);
            this.aTopPanel.ResumeLayout(false);
            this.aTopPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel aTopPanel;
        private System.Windows.Forms.Label aFlatCaption;
        private System.Windows.Forms.ComboBox aFlat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label aCustomer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox aCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker aDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox aBank;
        private System.Windows.Forms.Label label5;
        private memdb.controls.numberinput aAmount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label aTotal;
        private System.Windows.Forms.CheckBox aCheckAll;
        private rental.Master.ExpenseGridControl aExpense;
    }
}
