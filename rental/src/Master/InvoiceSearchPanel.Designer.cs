namespace rental.Master
{
    partial class InvoiceSearchPanel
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
            this.aFlatGroup = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.aArea = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.aFloor = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.aBlock = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.aNumber = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.aCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.aContract = new System.Windows.Forms.TextBox();
            this.aCarGroup = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.aCode3 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.aOwner3 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.aYear = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.aMonth = new System.Windows.Forms.ComboBox();
            this.aUseDateRange = new System.Windows.Forms.CheckBox();
            this.aStartDate = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.aEndDate = new System.Windows.Forms.DateTimePicker();
            this.aReceiptPanel = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.aReceiptCode = new System.Windows.Forms.TextBox();
            this.aSearch = new memdb.controls.button();
            this.aFlatGroup.SuspendLayout();
            this.aCarGroup.SuspendLayout();
            this.aReceiptPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aFlatGroup
            // 
            this.aFlatGroup.Controls.Add(this.label1);
            this.aFlatGroup.Controls.Add(this.aArea);
            this.aFlatGroup.Controls.Add(this.label2);
            this.aFlatGroup.Controls.Add(this.aFloor);
            this.aFlatGroup.Controls.Add(this.label3);
            this.aFlatGroup.Controls.Add(this.aBlock);
            this.aFlatGroup.Controls.Add(this.label4);
            this.aFlatGroup.Controls.Add(this.aNumber);
            this.aFlatGroup.Controls.Add(this.label5);
            this.aFlatGroup.Controls.Add(this.aCode);
            this.aFlatGroup.Controls.Add(this.label6);
            this.aFlatGroup.Controls.Add(this.aContract);
            this.aFlatGroup.Location = new System.Drawing.Point(0, 0);
            this.aFlatGroup.Name = "aFlatGroup";
            this.aFlatGroup.Size = new System.Drawing.Size(890, 38);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 20);
            this.label1.Text = "大廈:";
            // 
            // aArea
            // 
            this.aArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aArea.FormattingEnabled = true;
            this.aArea.Location = new System.Drawing.Point(54, 5);
            this.aArea.Name = "aArea";
            this.aArea.Size = new System.Drawing.Size(120, 28);
            this.aArea.TabIndex = 0;
            this.aArea.SelectedIndexChanged += new System.EventHandler(this.aCombo_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(180, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 20);
            this.label2.Text = "樓層:";
            // 
            // aFloor
            // 
            this.aFloor.Location = new System.Drawing.Point(231, 5);
            this.aFloor.Name = "aFloor";
            this.aFloor.Size = new System.Drawing.Size(60, 28);
            this.aFloor.TabIndex = 1;
            this.aFloor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aText_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(297, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.Text = "座:";
            // 
            // aBlock
            // 
            this.aBlock.Location = new System.Drawing.Point(332, 5);
            this.aBlock.Name = "aBlock";
            this.aBlock.Size = new System.Drawing.Size(60, 28);
            this.aBlock.TabIndex = 2;
            this.aBlock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aText_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(398, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 20);
            this.label4.Text = "單位:";
            // 
            // aNumber
            // 
            this.aNumber.Location = new System.Drawing.Point(449, 5);
            this.aNumber.Name = "aNumber";
            this.aNumber.Size = new System.Drawing.Size(60, 28);
            this.aNumber.TabIndex = 3;
            this.aNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aText_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(515, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 20);
            this.label5.Text = "編號:";
            // 
            // aCode
            // 
            this.aCode.Location = new System.Drawing.Point(566, 5);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(100, 28);
            this.aCode.TabIndex = 4;
            this.aCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aText_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(672, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 20);
            this.label6.Text = "合約:";
            // 
            // aContract
            // 
            this.aContract.Location = new System.Drawing.Point(723, 5);
            this.aContract.Name = "aContract";
            this.aContract.Size = new System.Drawing.Size(100, 28);
            this.aContract.TabIndex = 5;
            this.aContract.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aText_KeyDown);
            // 
            // aCarGroup
            // 
            this.aCarGroup.Controls.Add(this.label7);
            this.aCarGroup.Controls.Add(this.aCode3);
            this.aCarGroup.Controls.Add(this.label8);
            this.aCarGroup.Controls.Add(this.aOwner3);
            this.aCarGroup.Visible = false;
            this.aCarGroup.Location = new System.Drawing.Point(0, 0);
            this.aCarGroup.Name = "aCarGroup";
            this.aCarGroup.Size = new System.Drawing.Size(890, 38);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 20);
            this.label7.Text = "車牌:";
            // 
            // aCode3
            // 
            this.aCode3.Location = new System.Drawing.Point(54, 5);
            this.aCode3.Name = "aCode3";
            this.aCode3.Size = new System.Drawing.Size(100, 28);
            this.aCode3.TabIndex = 6;
            this.aCode3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aText_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(160, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 20);
            this.label8.Text = "車主:";
            // 
            // aOwner3
            // 
            this.aOwner3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aOwner3.FormattingEnabled = true;
            this.aOwner3.Location = new System.Drawing.Point(211, 5);
            this.aOwner3.Name = "aOwner3";
            this.aOwner3.Size = new System.Drawing.Size(150, 28);
            this.aOwner3.TabIndex = 7;
            this.aOwner3.SelectedIndexChanged += new System.EventHandler(this.aCombo_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 20);
            this.label9.Text = "年份:";
            // 
            // aYear
            // 
            this.aYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aYear.FormattingEnabled = true;
            this.aYear.Location = new System.Drawing.Point(54, 43);
            this.aYear.Name = "aYear";
            this.aYear.Size = new System.Drawing.Size(84, 28);
            this.aYear.TabIndex = 8;
            this.aYear.SelectedIndexChanged += new System.EventHandler(this.aCombo_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(144, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 20);
            this.label10.Text = "月份:";
            // 
            // aMonth
            // 
            this.aMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aMonth.FormattingEnabled = true;
            this.aMonth.Location = new System.Drawing.Point(195, 43);
            this.aMonth.Name = "aMonth";
            this.aMonth.Size = new System.Drawing.Size(70, 28);
            this.aMonth.TabIndex = 9;
            this.aMonth.SelectedIndexChanged += new System.EventHandler(this.aCombo_SelectedIndexChanged);
            // 
            // aUseDateRange
            // 
            this.aUseDateRange.AutoSize = true;
            this.aUseDateRange.Location = new System.Drawing.Point(275, 45);
            this.aUseDateRange.Name = "aUseDateRange";
            this.aUseDateRange.Size = new System.Drawing.Size(110, 24);
            this.aUseDateRange.TabIndex = 10;
            this.aUseDateRange.Text = "日期範圍:";
            // 
            // aStartDate
            // 
            this.aStartDate.CustomFormat = "yyyy/MM/dd";
            this.aStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aStartDate.Location = new System.Drawing.Point(390, 43);
            this.aStartDate.Name = "aStartDate";
            this.aStartDate.Size = new System.Drawing.Size(130, 28);
            this.aStartDate.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(522, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 20);
            this.label11.Text = "-";
            // 
            // aEndDate
            // 
            this.aEndDate.CustomFormat = "yyyy/MM/dd";
            this.aEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aEndDate.Location = new System.Drawing.Point(540, 43);
            this.aEndDate.Name = "aEndDate";
            this.aEndDate.Size = new System.Drawing.Size(130, 28);
            this.aEndDate.TabIndex = 12;
            // 
            // aReceiptPanel
            // 
            this.aReceiptPanel.Controls.Add(this.label12);
            this.aReceiptPanel.Controls.Add(this.aReceiptCode);
            this.aReceiptPanel.Location = new System.Drawing.Point(675, 38);
            this.aReceiptPanel.Name = "aReceiptPanel";
            this.aReceiptPanel.Size = new System.Drawing.Size(210, 38);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 20);
            this.label12.Text = "收據編號:";
            // 
            // aReceiptCode
            // 
            this.aReceiptCode.Location = new System.Drawing.Point(86, 5);
            this.aReceiptCode.Name = "aReceiptCode";
            this.aReceiptCode.Size = new System.Drawing.Size(120, 28);
            this.aReceiptCode.TabIndex = 13;
            this.aReceiptCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aText_KeyDown);
            // 
            // aSearch
            // 
            this.aSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aSearch.Caption = "尋找";
            this.aSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aSearch.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aSearch.Image = global::rental.Properties.Resources.query;
            this.aSearch.Location = new System.Drawing.Point(890, 42);
            this.aSearch.Name = "aSearch";
            this.aSearch.Size = new System.Drawing.Size(83, 31);
            this.aSearch.TabIndex = 14;
            this.aSearch.Text = "尋找";
            this.aSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aSearch.UseVisualStyleBackColor = false;
            this.aSearch.WidthCount = 1;
            this.aSearch.Click += new System.EventHandler(this.aSearch_Click);
            // 
            // InvoiceSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aSearch);
            this.Controls.Add(this.aReceiptPanel);
            this.Controls.Add(this.aEndDate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.aStartDate);
            this.Controls.Add(this.aUseDateRange);
            this.Controls.Add(this.aMonth);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.aYear);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.aCarGroup);
            this.Controls.Add(this.aFlatGroup);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "InvoiceSearchPanel";
            this.Size = new System.Drawing.Size(980, 80);
            this.aFlatGroup.ResumeLayout(false);
            this.aFlatGroup.PerformLayout();
            this.aCarGroup.ResumeLayout(false);
            this.aCarGroup.PerformLayout();
            this.aReceiptPanel.ResumeLayout(false);
            this.aReceiptPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel aFlatGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox aArea;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox aFloor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox aBlock;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox aNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox aCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox aContract;
        private System.Windows.Forms.Panel aCarGroup;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox aCode3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox aOwner3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox aYear;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox aMonth;
        private System.Windows.Forms.CheckBox aUseDateRange;
        private System.Windows.Forms.DateTimePicker aStartDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker aEndDate;
        private System.Windows.Forms.Panel aReceiptPanel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox aReceiptCode;
        private memdb.controls.button aSearch;
    }
}
