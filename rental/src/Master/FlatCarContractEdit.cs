/*
 * Provides an editing panel for one flat car contract: a name, contact fields, an address, a
 * remark, a start and end date and up to three drivers. Each public property reads or writes its
 * text box or date picker directly, so the control holds no state of its own apart from what the
 * controls show. Callers fill it by setting properties and collect input by reading them back.
 * Clear resets only the name, the dates and the three driver fields, and Tel, Fax, Email, Address
 * and Remark keep whatever text they had.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace rental.Master
{
    public class FlatCarContractEdit : UserControl
    {
        private DateTimePicker aStartDate;
        private Label label10;
        private TextBox aName;
        private Label label3;
        private TextBox aDriver;
        private Label label1;
        private TextBox aSubDriver1;
        private Label label2;
        private TextBox aSubDriver2;
        private Label label4;
        private DateTimePicker aEndDate;
        private Label label5;
        private TextBox aTel;
        private Label label6;
        private TextBox aFax;
        private Label label7;
        private TextBox aEmail;
        private Label label8;
        private TextBox aRemark;
        private TextBox aAddress;
        private Label label9;
        private System.ComponentModel.IContainer components = null;

        private Label label11;

        public FlatCarContractEdit()
        {
            InitializeComponent();
        }

        public void Clear()
        {
            RentName = "";
            // The start date comes from the database's clock, with the time part removed.
            StartDate = Common.DBController.GetSystemDateTime().Date;
            // This reads the value back from aStartDate, so both pickers show the same day and the
            // contract starts out one day long.
            EndDate = StartDate;
            Driver = "";
            SubDriver1 = "";
            SubDriver2 = "";
        }

        #region property

        public string RentName
        {
            get
            {
                return aName.Text;
            }
            set
            {
                aName.Text = value;
            }
        }

        /// <summary>
        /// Unlike DateRangeForm, this passes the picker's full value through, so a time of day set
        /// by a caller is kept and returned as it is. Setting a value outside the picker's MinDate
        /// to MaxDate range throws ArgumentOutOfRangeException.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return aStartDate.Value;
            }
            set
            {
                aStartDate.Value = value;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return aEndDate.Value;
            }
            set
            {
                aEndDate.Value = value;
            }
        }

        /// <summary>
        /// Driver, SubDriver1 and SubDriver2 map in order to the three driver boxes that follow the
        /// dates in tab order.
        /// </summary>
        public string Driver
        {
            get
            {
                return aDriver.Text;
            }
            set
            {
                aDriver.Text = value;
            }
        }

        public string SubDriver1
        {
            get
            {
                return aSubDriver1.Text;
            }
            set
            {
                aSubDriver1.Text = value;
            }
        }

        public string SubDriver2
        {
            get
            {
                return aSubDriver2.Text;
            }
            set
            {
                aSubDriver2.Text = value;
            }
        }

        public string Tel
        {
            get
            {
                return aTel.Text;
            }
            set
            {
                aTel.Text = value;
            }
        }

        public string Fax
        {
            get
            {
                return aFax.Text;
            }
            set
            {
                aFax.Text = value;
            }
        }

        public string Email
        {
            get
            {
                return aEmail.Text;
            }
            set
            {
                aEmail.Text = value;
            }
        }

        /// <summary>
        /// The address and remark boxes are multiline, so the text returned may contain line
        /// breaks.
        /// </summary>
        public string Address
        {
            get
            {
                return aAddress.Text;
            }
            set
            {
                aAddress.Text = value;
            }
        }

        public string Remark
        {
            get
            {
                return aRemark.Text;
            }
            set
            {
                aRemark.Text = value;
            }
        }

        #endregion

        /// <summary>
        /// 清理所有使用中的資源。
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
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.aStartDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.aName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.aDriver = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.aSubDriver1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.aSubDriver2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.aEndDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.aTel = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.aFax = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.aEmail = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.aAddress = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // aStartDate
            // 
            this.aStartDate.CustomFormat = "yyyy/MM/dd";
            this.aStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aStartDate.Location = new System.Drawing.Point(117, 346);
            this.aStartDate.Name = "aStartDate";
            this.aStartDate.Size = new System.Drawing.Size(158, 28);
            this.aStartDate.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(54, 349);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 20);
            this.label10.TabIndex = 40;
            this.label10.Text = "日期:";
            // 
            // aName
            // 
            this.aName.Location = new System.Drawing.Point(117, 17);
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(344, 28);
            this.aName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(54, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 39;
            this.label3.Text = "名稱:";
            // 
            // aDriver
            // 
            this.aDriver.Location = new System.Drawing.Point(117, 380);
            this.aDriver.Name = "aDriver";
            this.aDriver.Size = new System.Drawing.Size(344, 28);
            this.aDriver.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 383);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 20);
            this.label1.TabIndex = 42;
            this.label1.Text = "正司機:";
            // 
            // aSubDriver1
            // 
            this.aSubDriver1.Location = new System.Drawing.Point(117, 414);
            this.aSubDriver1.Name = "aSubDriver1";
            this.aSubDriver1.Size = new System.Drawing.Size(344, 28);
            this.aSubDriver1.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 417);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.TabIndex = 44;
            this.label2.Text = "副司機 1:";
            // 
            // aSubDriver2
            // 
            this.aSubDriver2.Location = new System.Drawing.Point(117, 448);
            this.aSubDriver2.Name = "aSubDriver2";
            this.aSubDriver2.Size = new System.Drawing.Size(344, 28);
            this.aSubDriver2.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 451);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.TabIndex = 46;
            this.label4.Text = "副司機 2:";
            // 
            // aEndDate
            // 
            this.aEndDate.CustomFormat = "yyyy/MM/dd";
            this.aEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aEndDate.Location = new System.Drawing.Point(303, 346);
            this.aEndDate.Name = "aEndDate";
            this.aEndDate.Size = new System.Drawing.Size(158, 28);
            this.aEndDate.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(281, 350);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 20);
            this.label5.TabIndex = 48;
            this.label5.Text = "-";
            // 
            // aTel
            // 
            this.aTel.Location = new System.Drawing.Point(117, 51);
            this.aTel.Name = "aTel";
            this.aTel.Size = new System.Drawing.Size(344, 28);
            this.aTel.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(54, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 20);
            this.label6.TabIndex = 50;
            this.label6.Text = "電話:";
            // 
            // aFax
            // 
            this.aFax.Location = new System.Drawing.Point(117, 84);
            this.aFax.Name = "aFax";
            this.aFax.Size = new System.Drawing.Size(344, 28);
            this.aFax.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(54, 87);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 20);
            this.label7.TabIndex = 52;
            this.label7.Text = "傳真:";
            // 
            // aEmail
            // 
            this.aEmail.Location = new System.Drawing.Point(117, 118);
            this.aEmail.Name = "aEmail";
            this.aEmail.Size = new System.Drawing.Size(344, 28);
            this.aEmail.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(54, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 20);
            this.label8.TabIndex = 54;
            this.label8.Text = "電郵:";
            // 
            // aRemark
            // 
            this.aRemark.Location = new System.Drawing.Point(117, 239);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aRemark.Size = new System.Drawing.Size(344, 101);
            this.aRemark.TabIndex = 5;
            // 
            // aAddress
            // 
            this.aAddress.Location = new System.Drawing.Point(117, 152);
            this.aAddress.Multiline = true;
            this.aAddress.Name = "aAddress";
            this.aAddress.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aAddress.Size = new System.Drawing.Size(344, 81);
            this.aAddress.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(54, 242);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 20);
            this.label9.TabIndex = 57;
            this.label9.Text = "備註:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(54, 152);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 20);
            this.label11.TabIndex = 58;
            this.label11.Text = "地址:";
            // 
            // FlatCarContractEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.aAddress);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.aEmail);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.aFax);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.aTel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.aEndDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.aSubDriver2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.aSubDriver1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aDriver);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aStartDate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FlatCarContractEdit";
            this.Size = new System.Drawing.Size(489, 506);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
