namespace rental.Master
{
    partial class PriceGridEdit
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
            this.label1 = new System.Windows.Forms.Label();
            this.aName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.aKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.aIndex = new memdb.controls.numberinput();
            this.label4 = new System.Windows.Forms.Label();
            this.aMinutePrice = new memdb.controls.numberinput();
            this.label5 = new System.Windows.Forms.Label();
            this.aMinutePrice2 = new memdb.controls.numberinput();
            this.label6 = new System.Windows.Forms.Label();
            this.aForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.aBackColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.aDetails = new System.Windows.Forms.DataGridView();
            this.aTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.aDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 20;
            this.label1.Text = "名稱:";
            // 
            // aName
            // 
            this.aName.Location = new System.Drawing.Point(140, 14);
            this.aName.Name = "aName";
            this.aName.Size = new System.Drawing.Size(354, 28);
            this.aName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 21;
            this.label2.Text = "代號:";
            // 
            // aKey
            // 
            this.aKey.Location = new System.Drawing.Point(140, 52);
            this.aKey.Name = "aKey";
            this.aKey.Size = new System.Drawing.Size(100, 28);
            this.aKey.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(282, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 22;
            this.label3.Text = "排序:";
            // 
            // aIndex
            // 
            this.aIndex.Location = new System.Drawing.Point(394, 52);
            this.aIndex.Name = "aIndex";
            this.aIndex.Size = new System.Drawing.Size(100, 28);
            this.aIndex.TabIndex = 2;
            this.aIndex.Text = "0";
            this.aIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 20);
            this.label4.TabIndex = 23;
            this.label4.Text = "每分鐘價:";
            // 
            // aMinutePrice
            // 
            this.aMinutePrice.AllowDecimal = true;
            this.aMinutePrice.Location = new System.Drawing.Point(140, 90);
            this.aMinutePrice.Name = "aMinutePrice";
            this.aMinutePrice.Size = new System.Drawing.Size(100, 28);
            this.aMinutePrice.TabIndex = 3;
            this.aMinutePrice.Text = "0";
            this.aMinutePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(282, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 20);
            this.label5.TabIndex = 24;
            this.label5.Text = "超時每分鐘價:";
            // 
            // aMinutePrice2
            // 
            this.aMinutePrice2.AllowDecimal = true;
            this.aMinutePrice2.Location = new System.Drawing.Point(394, 90);
            this.aMinutePrice2.Name = "aMinutePrice2";
            this.aMinutePrice2.Size = new System.Drawing.Size(100, 28);
            this.aMinutePrice2.TabIndex = 4;
            this.aMinutePrice2.Text = "0";
            this.aMinutePrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 20);
            this.label6.TabIndex = 25;
            this.label6.Text = "字體顏色:";
            // 
            // aForeColor
            // 
            this.aForeColor.Location = new System.Drawing.Point(140, 128);
            this.aForeColor.Name = "aForeColor";
            this.aForeColor.Size = new System.Drawing.Size(100, 28);
            this.aForeColor.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(282, 131);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 20);
            this.label7.TabIndex = 26;
            this.label7.Text = "背景顏色:";
            // 
            // aBackColor
            // 
            this.aBackColor.Location = new System.Drawing.Point(394, 128);
            this.aBackColor.Name = "aBackColor";
            this.aBackColor.Size = new System.Drawing.Size(100, 28);
            this.aBackColor.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 169);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 20);
            this.label8.TabIndex = 27;
            this.label8.Text = "時段:";
            // 
            // aDetails
            // 
            this.aDetails.AllowUserToResizeRows = false;
            this.aDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.aDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aTime,
            this.aPrice});
            this.aDetails.Location = new System.Drawing.Point(140, 166);
            this.aDetails.MultiSelect = false;
            this.aDetails.Name = "aDetails";
            this.aDetails.RowHeadersWidth = 30;
            this.aDetails.RowTemplate.Height = 24;
            this.aDetails.Size = new System.Drawing.Size(354, 200);
            this.aDetails.TabIndex = 7;
            // 
            // aTime
            // 
            this.aTime.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.aTime.DefaultCellStyle.Format = "f2";
            this.aTime.HeaderText = "時數";
            this.aTime.Name = "aTime";
            this.aTime.Width = 140;
            // 
            // aPrice
            // 
            this.aPrice.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.aPrice.DefaultCellStyle.Format = "n0";
            this.aPrice.HeaderText = "價錢";
            this.aPrice.Name = "aPrice";
            this.aPrice.Width = 160;
            // 
            // PriceGridEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aDetails);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.aBackColor);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.aForeColor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.aMinutePrice2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.aMinutePrice);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.aIndex);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.aKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aName);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "PriceGridEdit";
            this.Size = new System.Drawing.Size(510, 380);
            ((System.ComponentModel.ISupportInitialize)(this.aDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox aName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox aKey;
        private System.Windows.Forms.Label label3;
        private memdb.controls.numberinput aIndex;
        private System.Windows.Forms.Label label4;
        private memdb.controls.numberinput aMinutePrice;
        private System.Windows.Forms.Label label5;
        private memdb.controls.numberinput aMinutePrice2;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.ColorPickEdit aForeColor;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.ColorPickEdit aBackColor;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView aDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn aTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn aPrice;
    }
}
