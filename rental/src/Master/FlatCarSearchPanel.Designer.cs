namespace rental.Master
{
    partial class FlatCarSearchPanel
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlatCarSearchPanel));
            this.aCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.aSearch = new memdb.controls.button();
            this.aOwner = new System.Windows.Forms.ComboBox();
            this.aOwnerCaption = new System.Windows.Forms.Label();
            this.aMonth = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.aYear = new System.Windows.Forms.ComboBox();
            this.aDatePanel = new System.Windows.Forms.Panel();
            this.aDateRangePanel = new System.Windows.Forms.Panel();
            this.aDone = new memdb.controls.arraycombo();
            this.label11 = new System.Windows.Forms.Label();
            this.aEndDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.aStartDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.aFlatPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.aArea = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.aFloor = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.aBlock = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.aNumber = new System.Windows.Forms.TextBox();
            this.aStatusPanel = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.aContract = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.aStatus = new System.Windows.Forms.ComboBox();
            this.aExpiryPanel = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.aDate = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.aDays = new memdb.controls.arraycombo();
            this.aDatePanel.SuspendLayout();
            this.aFlatPanel.SuspendLayout();
            this.aStatusPanel.SuspendLayout();
            this.aExpiryPanel.SuspendLayout();
            this.aDateRangePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aCode
            // 
            this.aCode.Location = new System.Drawing.Point(54, 5);
            this.aCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(100, 28);
            this.aCode.TabIndex = 0;
            this.aCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aCode_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 19;
            this.label2.Text = "車牌:";
            // 
            // aSearch
            // 
            this.aSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aSearch.BackgroundImage")));
            this.aSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aSearch.Caption = "尋找";
            this.aSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aSearch.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aSearch.Image = global::rental.Properties.Resources.query;
            this.aSearch.Key = null;
            this.aSearch.Location = new System.Drawing.Point(390, 4);
            this.aSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aSearch.Name = "aSearch";
            this.aSearch.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aSearch.Size = new System.Drawing.Size(83, 31);
            this.aSearch.TabIndex = 3;
            this.aSearch.Text = "尋找";
            this.aSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aSearch.UseVisualStyleBackColor = false;
            this.aSearch.WidthCount = 1;
            this.aSearch.Click += new System.EventHandler(this.aSearch_Click);
            // 
            // aOwner
            // 
            this.aOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aOwner.FormattingEnabled = true;
            this.aOwner.Location = new System.Drawing.Point(211, 5);
            this.aOwner.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aOwner.Name = "aOwner";
            this.aOwner.Size = new System.Drawing.Size(148, 28);
            this.aOwner.TabIndex = 1;
            this.aOwner.SelectedIndexChanged += new System.EventHandler(this.aOwner_SelectedIndexChanged);
            // 
            // aOwnerCaption
            // 
            this.aOwnerCaption.AutoSize = true;
            this.aOwnerCaption.Location = new System.Drawing.Point(160, 9);
            this.aOwnerCaption.Name = "aOwnerCaption";
            this.aOwnerCaption.Size = new System.Drawing.Size(45, 20);
            this.aOwnerCaption.TabIndex = 26;
            this.aOwnerCaption.Text = "車主:";
            // 
            // aMonth
            // 
            this.aMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aMonth.FormattingEnabled = true;
            this.aMonth.IntegralHeight = false;
            this.aMonth.Location = new System.Drawing.Point(211, 2);
            this.aMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aMonth.MaxDropDownItems = 10;
            this.aMonth.Name = "aMonth";
            this.aMonth.Size = new System.Drawing.Size(70, 28);
            this.aMonth.TabIndex = 1;
            this.aMonth.SelectedIndexChanged += new System.EventHandler(this.aMonth_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.TabIndex = 42;
            this.label4.Text = "年份:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(160, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 20);
            this.label9.TabIndex = 43;
            this.label9.Text = "月份:";
            // 
            // aYear
            // 
            this.aYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aYear.FormattingEnabled = true;
            this.aYear.IntegralHeight = false;
            this.aYear.Location = new System.Drawing.Point(54, 2);
            this.aYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aYear.MaxDropDownItems = 10;
            this.aYear.Name = "aYear";
            this.aYear.Size = new System.Drawing.Size(84, 28);
            this.aYear.TabIndex = 0;
            this.aYear.SelectedIndexChanged += new System.EventHandler(this.aYear_SelectedIndexChanged);
            // 
            // aDatePanel
            // 
            this.aDatePanel.Controls.Add(this.label4);
            this.aDatePanel.Controls.Add(this.aMonth);
            this.aDatePanel.Controls.Add(this.aYear);
            this.aDatePanel.Controls.Add(this.label9);
            this.aDatePanel.Location = new System.Drawing.Point(0, 36);
            this.aDatePanel.Name = "aDatePanel";
            this.aDatePanel.Size = new System.Drawing.Size(359, 38);
            this.aDatePanel.TabIndex = 2;
            this.aDatePanel.Visible = false;
            // 
            // aDateRangePanel
            // 
            this.aDateRangePanel.Controls.Add(this.aDone);
            this.aDateRangePanel.Controls.Add(this.label11);
            this.aDateRangePanel.Controls.Add(this.aEndDate);
            this.aDateRangePanel.Controls.Add(this.label10);
            this.aDateRangePanel.Controls.Add(this.aStartDate);
            this.aDateRangePanel.Controls.Add(this.label1);
            this.aDateRangePanel.Location = new System.Drawing.Point(0, 73);
            this.aDateRangePanel.Name = "aDateRangePanel";
            this.aDateRangePanel.Size = new System.Drawing.Size(595, 41);
            this.aDateRangePanel.TabIndex = 27;
            this.aDateRangePanel.Visible = false;
            // 
            // aDone
            // 
            this.aDone.DisplayMember = "Display";
            this.aDone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aDone.FormattingEnabled = true;
            this.aDone.Location = new System.Drawing.Point(435, 5);
            this.aDone.Name = "aDone";
            this.aDone.Size = new System.Drawing.Size(96, 28);
            this.aDone.TabIndex = 28;
            this.aDone.ValueMember = "Value";
            this.aDone.SelectedIndexChanged += new System.EventHandler(this.aDone_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(384, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 20);
            this.label11.TabIndex = 29;
            this.label11.Text = "狀態:";
            // 
            // aEndDate
            // 
            this.aEndDate.CustomFormat = "yyyy/MM/dd";
            this.aEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aEndDate.Location = new System.Drawing.Point(228, 5);
            this.aEndDate.Name = "aEndDate";
            this.aEndDate.Size = new System.Drawing.Size(146, 28);
            this.aEndDate.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(206, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 20);
            this.label10.TabIndex = 26;
            this.label10.Text = "-";
            // 
            // aStartDate
            // 
            this.aStartDate.CustomFormat = "yyyy/MM/dd";
            this.aStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aStartDate.Location = new System.Drawing.Point(54, 5);
            this.aStartDate.Name = "aStartDate";
            this.aStartDate.Size = new System.Drawing.Size(146, 28);
            this.aStartDate.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 25;
            this.label1.Text = "日期:";
            // 
            // aFlatPanel
            // 
            this.aFlatPanel.Controls.Add(this.label3);
            this.aFlatPanel.Controls.Add(this.aArea);
            this.aFlatPanel.Controls.Add(this.label5);
            this.aFlatPanel.Controls.Add(this.aFloor);
            this.aFlatPanel.Controls.Add(this.label6);
            this.aFlatPanel.Controls.Add(this.aBlock);
            this.aFlatPanel.Controls.Add(this.label7);
            this.aFlatPanel.Controls.Add(this.aNumber);
            this.aFlatPanel.Visible = false;
            this.aFlatPanel.Location = new System.Drawing.Point(0, 36);
            this.aFlatPanel.Name = "aFlatPanel";
            this.aFlatPanel.Size = new System.Drawing.Size(595, 38);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 20);
            this.label3.Text = "大廈:";
            // 
            // aArea
            // 
            this.aArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aArea.FormattingEnabled = true;
            this.aArea.Location = new System.Drawing.Point(54, 5);
            this.aArea.Name = "aArea";
            this.aArea.Size = new System.Drawing.Size(120, 28);
            this.aArea.TabIndex = 0;
            this.aArea.SelectedIndexChanged += new System.EventHandler(this.aOwner_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(180, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 20);
            this.label5.Text = "樓層:";
            // 
            // aFloor
            // 
            this.aFloor.Location = new System.Drawing.Point(231, 5);
            this.aFloor.Name = "aFloor";
            this.aFloor.Size = new System.Drawing.Size(60, 28);
            this.aFloor.TabIndex = 1;
            this.aFloor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aCode_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(297, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 20);
            this.label6.Text = "座:";
            // 
            // aBlock
            // 
            this.aBlock.Location = new System.Drawing.Point(332, 5);
            this.aBlock.Name = "aBlock";
            this.aBlock.Size = new System.Drawing.Size(60, 28);
            this.aBlock.TabIndex = 2;
            this.aBlock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aCode_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(398, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 20);
            this.label7.Text = "單位:";
            // 
            // aNumber
            // 
            this.aNumber.Location = new System.Drawing.Point(449, 5);
            this.aNumber.Name = "aNumber";
            this.aNumber.Size = new System.Drawing.Size(60, 28);
            this.aNumber.TabIndex = 3;
            this.aNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aCode_KeyDown);
            // 
            // aStatusPanel
            // 
            this.aStatusPanel.Controls.Add(this.label8);
            this.aStatusPanel.Controls.Add(this.aContract);
            this.aStatusPanel.Controls.Add(this.label12);
            this.aStatusPanel.Controls.Add(this.aStatus);
            this.aStatusPanel.Visible = false;
            this.aStatusPanel.Location = new System.Drawing.Point(0, 74);
            this.aStatusPanel.Name = "aStatusPanel";
            this.aStatusPanel.Size = new System.Drawing.Size(595, 38);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 20);
            this.label8.Text = "合約:";
            // 
            // aContract
            // 
            this.aContract.Location = new System.Drawing.Point(54, 5);
            this.aContract.Name = "aContract";
            this.aContract.Size = new System.Drawing.Size(100, 28);
            this.aContract.TabIndex = 4;
            this.aContract.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aCode_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(160, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 20);
            this.label12.Text = "狀態:";
            // 
            // aStatus
            // 
            this.aStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aStatus.FormattingEnabled = true;
            this.aStatus.Location = new System.Drawing.Point(211, 5);
            this.aStatus.Name = "aStatus";
            this.aStatus.Size = new System.Drawing.Size(100, 28);
            this.aStatus.TabIndex = 5;
            this.aStatus.SelectedIndexChanged += new System.EventHandler(this.aDone_SelectedIndexChanged);
            // 
            // aExpiryPanel
            // 
            this.aExpiryPanel.Controls.Add(this.label13);
            this.aExpiryPanel.Controls.Add(this.aDate);
            this.aExpiryPanel.Controls.Add(this.label14);
            this.aExpiryPanel.Controls.Add(this.aDays);
            this.aExpiryPanel.Visible = false;
            this.aExpiryPanel.Location = new System.Drawing.Point(0, 112);
            this.aExpiryPanel.Name = "aExpiryPanel";
            this.aExpiryPanel.Size = new System.Drawing.Size(595, 38);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 20);
            this.label13.Text = "日期:";
            // 
            // aDate
            // 
            this.aDate.CustomFormat = "yyyy/MM/dd";
            this.aDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate.Location = new System.Drawing.Point(54, 5);
            this.aDate.Name = "aDate";
            this.aDate.Size = new System.Drawing.Size(146, 28);
            this.aDate.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(206, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 20);
            this.label14.Text = "到期:";
            // 
            // aDays
            // 
            this.aDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aDays.FormattingEnabled = true;
            this.aDays.Location = new System.Drawing.Point(257, 5);
            this.aDays.Name = "aDays";
            this.aDays.Size = new System.Drawing.Size(120, 28);
            this.aDays.TabIndex = 7;
            this.aDays.SelectedIndexChanged += new System.EventHandler(this.aDone_SelectedIndexChanged);
            // 
            // FlatCarSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aDateRangePanel);
            this.Controls.Add(this.aExpiryPanel);
            this.Controls.Add(this.aStatusPanel);
            this.Controls.Add(this.aFlatPanel);
            this.Controls.Add(this.aDatePanel);
            this.Controls.Add(this.aOwner);
            this.Controls.Add(this.aOwnerCaption);
            this.Controls.Add(this.aSearch);
            this.Controls.Add(this.aCode);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FlatCarSearchPanel";
            this.Size = new System.Drawing.Size(616, 134);
            this.aDatePanel.ResumeLayout(false);
            this.aDatePanel.PerformLayout();
            this.aDateRangePanel.ResumeLayout(false);
            this.aDateRangePanel.PerformLayout();
            this.aFlatPanel.ResumeLayout(false);
            this.aFlatPanel.PerformLayout();
            this.aStatusPanel.ResumeLayout(false);
            this.aStatusPanel.PerformLayout();
            this.aExpiryPanel.ResumeLayout(false);
            this.aExpiryPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private memdb.controls.button aSearch;
        private System.Windows.Forms.TextBox aCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox aOwner;
        private System.Windows.Forms.Label aOwnerCaption;
        private System.Windows.Forms.ComboBox aMonth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox aYear;
        private System.Windows.Forms.Panel aDatePanel;
        private System.Windows.Forms.Panel aDateRangePanel;
        private System.Windows.Forms.DateTimePicker aEndDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker aStartDate;
        private System.Windows.Forms.Label label1;
        private memdb.controls.arraycombo aDone;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel aFlatPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox aArea;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox aFloor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox aBlock;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox aNumber;
        private System.Windows.Forms.Panel aStatusPanel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox aContract;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox aStatus;
        private System.Windows.Forms.Panel aExpiryPanel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker aDate;
        private System.Windows.Forms.Label label14;
        private memdb.controls.arraycombo aDays;
    }
}
