namespace rental.Master
{
    partial class RulesEdit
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.aName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.aInterval = new memdb.controls.numberinput();
            this.label5 = new System.Windows.Forms.Label();
            this.aRepeat = new memdb.controls.numberinput();
            this.aPause = new System.Windows.Forms.CheckBox();
            this.aDay = new memdb.controls.arraycombo();
            this.label2 = new System.Windows.Forms.Label();
            this.aAmount = new memdb.controls.numberinput();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.aAccount = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // aName
            // 
            this.aName.Location = new System.Drawing.Point(118, 50);
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(383, 28);
            this.aName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(65, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 17;
            this.label3.Text = "名稱:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.TabIndex = 17;
            this.label1.Text = "自動生成日:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(65, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.TabIndex = 17;
            this.label4.Text = "每隔:";
            // 
            // aInterval
            // 
            this.aInterval.Location = new System.Drawing.Point(118, 188);
            this.aInterval.Name = "aInterval";
            this.aInterval.Size = new System.Drawing.Size(70, 28);
            this.aInterval.TabIndex = 4;
            this.aInterval.Text = "0";
            this.aInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 236);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 20);
            this.label5.TabIndex = 17;
            this.label5.Text = "重複次數:";
            // 
            // aRepeat
            // 
            this.aRepeat.Location = new System.Drawing.Point(118, 232);
            this.aRepeat.Name = "aRepeat";
            this.aRepeat.Size = new System.Drawing.Size(70, 28);
            this.aRepeat.TabIndex = 5;
            this.aRepeat.Text = "0";
            this.aRepeat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // aPause
            // 
            this.aPause.AutoSize = true;
            this.aPause.Location = new System.Drawing.Point(426, 11);
            this.aPause.Name = "aPause";
            this.aPause.Size = new System.Drawing.Size(60, 24);
            this.aPause.TabIndex = 6;
            this.aPause.Text = "暫停";
            this.aPause.UseVisualStyleBackColor = true;
            // 
            // aDay
            // 
            this.aDay.DisplayMember = "Display";
            this.aDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aDay.FormattingEnabled = true;
            this.aDay.IntegralHeight = false;
            this.aDay.Location = new System.Drawing.Point(118, 142);
            this.aDay.MaxDropDownItems = 10;
            this.aDay.Name = "aDay";
            this.aDay.Size = new System.Drawing.Size(121, 28);
            this.aDay.TabIndex = 3;
            this.aDay.ValueMember = "Value";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 17;
            this.label2.Text = "金額:";
            // 
            // aAmount
            // 
            this.aAmount.Location = new System.Drawing.Point(118, 97);
            this.aAmount.Name = "aAmount";
            this.aAmount.Size = new System.Drawing.Size(116, 28);
            this.aAmount.TabIndex = 2;
            this.aAmount.Text = "0";
            this.aAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label6.Location = new System.Drawing.Point(340, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(161, 17);
            this.label6.TabIndex = 17;
            this.label6.Text = "{d}: 日子,{m}: 月份,{y}: 年份";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 20);
            this.label7.TabIndex = 17;
            this.label7.Text = "支出項目:";
            // 
            // aAccount
            // 
            this.aAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aAccount.FormattingEnabled = true;
            this.aAccount.Location = new System.Drawing.Point(118, 9);
            this.aAccount.Name = "aAccount";
            this.aAccount.Size = new System.Drawing.Size(299, 28);
            this.aAccount.TabIndex = 0;
            this.aAccount.SelectedIndexChanged += new System.EventHandler(this.aAccount_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(194, 191);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 20);
            this.label8.TabIndex = 17;
            this.label8.Text = "月生成";
            // 
            // RulesEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aAccount);
            this.Controls.Add(this.aDay);
            this.Controls.Add(this.aPause);
            this.Controls.Add(this.aRepeat);
            this.Controls.Add(this.aAmount);
            this.Controls.Add(this.aInterval);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "RulesEdit";
            this.Size = new System.Drawing.Size(518, 292);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox aName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private memdb.controls.numberinput aInterval;
        private System.Windows.Forms.Label label5;
        private memdb.controls.numberinput aRepeat;
        private System.Windows.Forms.CheckBox aPause;
        private memdb.controls.arraycombo aDay;
        private System.Windows.Forms.Label label2;
        private memdb.controls.numberinput aAmount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox aAccount;
        private System.Windows.Forms.Label label8;
    }
}
