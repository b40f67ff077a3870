namespace rental.Master
{
    partial class ExpenseEdit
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
            this.aFlatCaption = new System.Windows.Forms.Label();
            this.aFlat = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.aDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.aAccount = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.aName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.aAmount = new memdb.controls.numberinput();
            this.aCostCaption = new System.Windows.Forms.Label();
            this.aCost = new memdb.controls.numberinput();
            this.label5 = new System.Windows.Forms.Label();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // aFlatCaption
            // 
            this.aFlatCaption.AutoSize = true;
            this.aFlatCaption.Location = new System.Drawing.Point(22, 18);
            this.aFlatCaption.Name = "aFlatCaption";
            this.aFlatCaption.Size = new System.Drawing.Size(45, 20);
            this.aFlatCaption.Text = "物業:";
            // 
            // aFlat
            // 
            this.aFlat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aFlat.FormattingEnabled = true;
            this.aFlat.Location = new System.Drawing.Point(95, 14);
            this.aFlat.Name = "aFlat";
            this.aFlat.Size = new System.Drawing.Size(200, 28);
            this.aFlat.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 20);
            this.label1.Text = "日期:";
            // 
            // aDate
            // 
            this.aDate.CustomFormat = "yyyy/MM/dd";
            this.aDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate.Location = new System.Drawing.Point(95, 49);
            this.aDate.Name = "aDate";
            this.aDate.Size = new System.Drawing.Size(150, 28);
            this.aDate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 20);
            this.label2.Text = "款項:";
            // 
            // aAccount
            // 
            this.aAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aAccount.FormattingEnabled = true;
            this.aAccount.Location = new System.Drawing.Point(95, 84);
            this.aAccount.Name = "aAccount";
            this.aAccount.Size = new System.Drawing.Size(300, 28);
            this.aAccount.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 20);
            this.label3.Text = "名稱:";
            // 
            // aName
            // 
            this.aName.Location = new System.Drawing.Point(95, 119);
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(400, 28);
            this.aName.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 20);
            this.label4.Text = "金額:";
            // 
            // aAmount
            // 
            this.aAmount.AllowDecimal = false;
            this.aAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aAmount.Location = new System.Drawing.Point(95, 154);
            this.aAmount.Name = "aAmount";
            this.aAmount.Size = new System.Drawing.Size(120, 28);
            this.aAmount.TabIndex = 4;
            // 
            // aCostCaption
            // 
            this.aCostCaption.AutoSize = true;
            this.aCostCaption.Location = new System.Drawing.Point(250, 158);
            this.aCostCaption.Name = "aCostCaption";
            this.aCostCaption.Size = new System.Drawing.Size(45, 20);
            this.aCostCaption.Text = "成本:";
            // 
            // aCost
            // 
            this.aCost.AllowDecimal = false;
            this.aCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.aCost.Location = new System.Drawing.Point(301, 154);
            this.aCost.Name = "aCost";
            this.aCost.Size = new System.Drawing.Size(120, 28);
            this.aCost.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 193);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 20);
            this.label5.Text = "備註:";
            // 
            // aRemark
            // 
            this.aRemark.Location = new System.Drawing.Point(95, 189);
            this.aRemark.Name = "aRemark";
            this.aRemark.Size = new System.Drawing.Size(400, 28);
            this.aRemark.TabIndex = 6;
            // 
            // ExpenseEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.aCost);
            this.Controls.Add(this.aCostCaption);
            this.Controls.Add(this.aAmount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.aAccount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aFlat);
            this.Controls.Add(this.aFlatCaption);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "ExpenseEdit";
            this.Size = new System.Drawing.Size(520, 240);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label aFlatCaption;
        private System.Windows.Forms.ComboBox aFlat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker aDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox aAccount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox aName;
        private System.Windows.Forms.Label label4;
        private memdb.controls.numberinput aAmount;
        private System.Windows.Forms.Label aCostCaption;
        private memdb.controls.numberinput aCost;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox aRemark;
    }
}
