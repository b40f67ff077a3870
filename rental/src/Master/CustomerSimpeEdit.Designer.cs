namespace rental.Master
{
    partial class CustomerEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerEdit));
            this.aGenderFemale = new System.Windows.Forms.RadioButton();
            this.aGenderMale = new System.Windows.Forms.RadioButton();
            this.aMarketing = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.aCustomerName = new System.Windows.Forms.TextBox();
            this.aFeatureGroup = new System.Windows.Forms.GroupBox();
            this.aFeatureSelection = new rental.General.ListSelection();
            this.aFeatureGroupSelection = new rental.General.ChineseCharSelection();
            this.aTopPanel = new System.Windows.Forms.Panel();
            this.aCustomerType = new ListingCommand();
            this.label23 = new System.Windows.Forms.Label();
            this.aClearFilter = new System.Windows.Forms.Button();
            this.aNameFilter = new System.Windows.Forms.TextBox();
            this.aClearCode = new System.Windows.Forms.Button();
            this.aPageInfo = new System.Windows.Forms.Label();
            this.aChineseIndexPanel = new System.Windows.Forms.Panel();
            this.aShow16 = new System.Windows.Forms.RadioButton();
            this.aShow13_15 = new System.Windows.Forms.RadioButton();
            this.aShow10_12 = new System.Windows.Forms.RadioButton();
            this.aShow8_9 = new System.Windows.Forms.RadioButton();
            this.aShow6_7 = new System.Windows.Forms.RadioButton();
            this.aShow1_5 = new System.Windows.Forms.RadioButton();
            this.aShowAll = new System.Windows.Forms.RadioButton();
            this.aNamePanel = new System.Windows.Forms.Panel();
            this.aNameSelection = new rental.General.ChineseCharSelection();
            this.aCode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.aFeaturePanel = new System.Windows.Forms.Panel();
            this.aMainSplit = new System.Windows.Forms.SplitContainer();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.aRemarkCaption = new System.Windows.Forms.Label();
            this.aKeypad = new rental.General.KeypadControl();
            this.aFeatureGroup.SuspendLayout();
            this.aTopPanel.SuspendLayout();
            this.aChineseIndexPanel.SuspendLayout();
            this.aNamePanel.SuspendLayout();
            this.aFeaturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aMainSplit)).BeginInit();
            this.aMainSplit.Panel1.SuspendLayout();
            this.aMainSplit.Panel2.SuspendLayout();
            this.aMainSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // aGenderFemale
            // 
            this.aGenderFemale.AutoSize = true;
            this.aGenderFemale.Location = new System.Drawing.Point(88, 96);
            this.aGenderFemale.Margin = new System.Windows.Forms.Padding(4);
            this.aGenderFemale.Name = "aGenderFemale";
            this.aGenderFemale.Size = new System.Drawing.Size(51, 30);
            this.aGenderFemale.TabIndex = 4;
            this.aGenderFemale.Text = "女";
            this.aGenderFemale.UseVisualStyleBackColor = true;
            this.aGenderFemale.CheckedChanged += new System.EventHandler(this.OnGenderChanged);
            // 
            // aGenderMale
            // 
            this.aGenderMale.AutoSize = true;
            this.aGenderMale.Checked = true;
            this.aGenderMale.Location = new System.Drawing.Point(25, 96);
            this.aGenderMale.Margin = new System.Windows.Forms.Padding(4);
            this.aGenderMale.Name = "aGenderMale";
            this.aGenderMale.Size = new System.Drawing.Size(51, 30);
            this.aGenderMale.TabIndex = 3;
            this.aGenderMale.TabStop = true;
            this.aGenderMale.Text = "男";
            this.aGenderMale.UseVisualStyleBackColor = true;
            this.aGenderMale.CheckedChanged += new System.EventHandler(this.OnGenderChanged);
            // 
            // aMarketing
            // 
            this.aMarketing.AutoSize = true;
            this.aMarketing.Location = new System.Drawing.Point(162, 96);
            this.aMarketing.Margin = new System.Windows.Forms.Padding(4);
            this.aMarketing.Name = "aMarketing";
            this.aMarketing.Size = new System.Drawing.Size(136, 30);
            this.aMarketing.TabIndex = 5;
            this.aMarketing.Text = "放在捷徑欄";
            this.aMarketing.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 15);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 26);
            this.label18.TabIndex = 87;
            this.label18.Text = "名稱:";
            // 
            // aCustomerName
            // 
            this.aCustomerName.Location = new System.Drawing.Point(82, 10);
            this.aCustomerName.Margin = new System.Windows.Forms.Padding(4);
            this.aCustomerName.MaxLength = 50;
            this.aCustomerName.Name = "aCustomerName";
            this.aCustomerName.Size = new System.Drawing.Size(282, 34);
            this.aCustomerName.TabIndex = 0;
            this.aCustomerName.TextChanged += new System.EventHandler(this.aCustomerName_TextChanged);
            // 
            // aFeatureGroup
            // 
            this.aFeatureGroup.Controls.Add(this.aFeatureSelection);
            this.aFeatureGroup.Controls.Add(this.aFeatureGroupSelection);
            this.aFeatureGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aFeatureGroup.Location = new System.Drawing.Point(0, 0);
            this.aFeatureGroup.Name = "aFeatureGroup";
            this.aFeatureGroup.Padding = new System.Windows.Forms.Padding(10);
            this.aFeatureGroup.Size = new System.Drawing.Size(498, 351);
            this.aFeatureGroup.TabIndex = 0;
            this.aFeatureGroup.TabStop = false;
            this.aFeatureGroup.Text = "特徵";
            // 
            // aFeatureSelection
            // 
            this.aFeatureSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aFeatureSelection.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aFeatureSelection.Location = new System.Drawing.Point(10, 93);
            this.aFeatureSelection.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.aFeatureSelection.Name = "aFeatureSelection";
            this.aFeatureSelection.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.aFeatureSelection.Size = new System.Drawing.Size(478, 248);
            this.aFeatureSelection.TabIndex = 0;
            this.aFeatureSelection.SelectedChanged += new System.EventHandler(this.aFeatureSelection_SelectedChanged);
            // 
            // aFeatureGroupSelection
            // 
            this.aFeatureGroupSelection.ButtonBackColor = System.Drawing.Color.White;
            this.aFeatureGroupSelection.ButtonBorderColor = System.Drawing.Color.Black;
            this.aFeatureGroupSelection.ButtonForeColor = System.Drawing.Color.Black;
            this.aFeatureGroupSelection.ColumnCount = 8;
            this.aFeatureGroupSelection.CurrentPageIndex = 0;
            this.aFeatureGroupSelection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aFeatureGroupSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.aFeatureGroupSelection.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aFeatureGroupSelection.GroupFilter = "";
            this.aFeatureGroupSelection.HighLightSelectedItem = false;
            this.aFeatureGroupSelection.Location = new System.Drawing.Point(10, 37);
            this.aFeatureGroupSelection.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.aFeatureGroupSelection.MaxStroke = -1;
            this.aFeatureGroupSelection.MinStroke = -1;
            this.aFeatureGroupSelection.Name = "aFeatureGroupSelection";
            this.aFeatureGroupSelection.NoSorting = true;
            this.aFeatureGroupSelection.PageItemCount = 8;
            this.aFeatureGroupSelection.Size = new System.Drawing.Size(478, 56);
            this.aFeatureGroupSelection.TabIndex = 1;
            this.aFeatureGroupSelection.TextBackColor = System.Drawing.Color.White;
            this.aFeatureGroupSelection.TextBorderColor = System.Drawing.Color.Black;
            this.aFeatureGroupSelection.TextForeColor = System.Drawing.Color.Black;
            this.aFeatureGroupSelection.ItemClicked += new System.EventHandler<rental.General.ChineseCharSelection.ItemClickedArgs>(this.aFeatureGroupSelection_ItemClicked);
            // 
            // aTopPanel
            // 
            this.aTopPanel.Controls.Add(this.aCustomerType);
            this.aTopPanel.Controls.Add(this.label23);
            this.aTopPanel.Controls.Add(this.aClearFilter);
            this.aTopPanel.Controls.Add(this.aNameFilter);
            this.aTopPanel.Controls.Add(this.aClearCode);
            this.aTopPanel.Controls.Add(this.aPageInfo);
            this.aTopPanel.Controls.Add(this.aChineseIndexPanel);
            this.aTopPanel.Controls.Add(this.aNamePanel);
            this.aTopPanel.Controls.Add(this.aCode);
            this.aTopPanel.Controls.Add(this.label8);
            this.aTopPanel.Controls.Add(this.label18);
            this.aTopPanel.Controls.Add(this.aGenderFemale);
            this.aTopPanel.Controls.Add(this.aGenderMale);
            this.aTopPanel.Controls.Add(this.aCustomerName);
            this.aTopPanel.Controls.Add(this.aMarketing);
            this.aTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aTopPanel.Location = new System.Drawing.Point(5, 5);
            this.aTopPanel.Name = "aTopPanel";
            this.aTopPanel.Size = new System.Drawing.Size(990, 234);
            this.aTopPanel.TabIndex = 0;
            // 
            // aCustomerType
            // 
            this.aCustomerType.Caption = "";
            this.aCustomerType.CheckSql = "";
            this.aCustomerType.CheckSqlList = ((System.Collections.Generic.List<string>)(resources.GetObject("aCustomerType.CheckSqlList")));
            this.aCustomerType.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCustomerType.Location = new System.Drawing.Point(77, 128);
            this.aCustomerType.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.aCustomerType.Name = "aCustomerType";
            this.aCustomerType.SelectedValue = null;
            this.aCustomerType.ShowAmount = false;
            this.aCustomerType.Size = new System.Drawing.Size(305, 41);
            this.aCustomerType.TabIndex = 6;
            this.aCustomerType.Type = ListingType.Area;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(17, 134);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(59, 26);
            this.label23.TabIndex = 95;
            this.label23.Text = "類別:";
            // 
            // aClearFilter
            // 
            this.aClearFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aClearFilter.Location = new System.Drawing.Point(14, 193);
            this.aClearFilter.Name = "aClearFilter";
            this.aClearFilter.Size = new System.Drawing.Size(75, 34);
            this.aClearFilter.TabIndex = 8;
            this.aClearFilter.TabStop = false;
            this.aClearFilter.Text = "清除";
            this.aClearFilter.UseVisualStyleBackColor = true;
            this.aClearFilter.Click += new System.EventHandler(this.aClearFilter_Click);
            // 
            // aNameFilter
            // 
            this.aNameFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aNameFilter.Location = new System.Drawing.Point(95, 193);
            this.aNameFilter.MaxLength = 50;
            this.aNameFilter.Name = "aNameFilter";
            this.aNameFilter.Size = new System.Drawing.Size(113, 34);
            this.aNameFilter.TabIndex = 9;
            this.aNameFilter.TextChanged += new System.EventHandler(this.aNameFilter_TextChanged);
            // 
            // aClearCode
            // 
            this.aClearCode.Location = new System.Drawing.Point(289, 51);
            this.aClearCode.Name = "aClearCode";
            this.aClearCode.Size = new System.Drawing.Size(75, 34);
            this.aClearCode.TabIndex = 2;
            this.aClearCode.TabStop = false;
            this.aClearCode.Text = "清除";
            this.aClearCode.UseVisualStyleBackColor = true;
            this.aClearCode.Click += new System.EventHandler(this.aClearCode_Click);
            // 
            // aPageInfo
            // 
            this.aPageInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.aPageInfo.Location = new System.Drawing.Point(296, 164);
            this.aPageInfo.Name = "aPageInfo";
            this.aPageInfo.Size = new System.Drawing.Size(92, 26);
            this.aPageInfo.TabIndex = 7;
            this.aPageInfo.Text = "-";
            this.aPageInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aChineseIndexPanel
            // 
            this.aChineseIndexPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aChineseIndexPanel.Controls.Add(this.aShow16);
            this.aChineseIndexPanel.Controls.Add(this.aShow13_15);
            this.aChineseIndexPanel.Controls.Add(this.aShow10_12);
            this.aChineseIndexPanel.Controls.Add(this.aShow8_9);
            this.aChineseIndexPanel.Controls.Add(this.aShow6_7);
            this.aChineseIndexPanel.Controls.Add(this.aShow1_5);
            this.aChineseIndexPanel.Controls.Add(this.aShowAll);
            this.aChineseIndexPanel.Location = new System.Drawing.Point(129, 193);
            this.aChineseIndexPanel.Name = "aChineseIndexPanel";
            this.aChineseIndexPanel.Size = new System.Drawing.Size(851, 35);
            this.aChineseIndexPanel.TabIndex = 5;
            // 
            // aShow16
            // 
            this.aShow16.AutoSize = true;
            this.aShow16.Location = new System.Drawing.Point(730, 1);
            this.aShow16.Margin = new System.Windows.Forms.Padding(4);
            this.aShow16.Name = "aShow16";
            this.aShow16.Size = new System.Drawing.Size(122, 30);
            this.aShow16.TabIndex = 6;
            this.aShow16.Text = "16 劃以上";
            this.aShow16.UseVisualStyleBackColor = true;
            this.aShow16.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow13_15
            // 
            this.aShow13_15.AutoSize = true;
            this.aShow13_15.Location = new System.Drawing.Point(606, 1);
            this.aShow13_15.Margin = new System.Windows.Forms.Padding(4);
            this.aShow13_15.Name = "aShow13_15";
            this.aShow13_15.Size = new System.Drawing.Size(113, 30);
            this.aShow13_15.TabIndex = 5;
            this.aShow13_15.Text = "13-15 劃";
            this.aShow13_15.UseVisualStyleBackColor = true;
            this.aShow13_15.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow10_12
            // 
            this.aShow10_12.AutoSize = true;
            this.aShow10_12.Location = new System.Drawing.Point(482, 1);
            this.aShow10_12.Margin = new System.Windows.Forms.Padding(4);
            this.aShow10_12.Name = "aShow10_12";
            this.aShow10_12.Size = new System.Drawing.Size(113, 30);
            this.aShow10_12.TabIndex = 4;
            this.aShow10_12.Text = "10-12 劃";
            this.aShow10_12.UseVisualStyleBackColor = true;
            this.aShow10_12.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow8_9
            // 
            this.aShow8_9.AutoSize = true;
            this.aShow8_9.Location = new System.Drawing.Point(382, 1);
            this.aShow8_9.Margin = new System.Windows.Forms.Padding(4);
            this.aShow8_9.Name = "aShow8_9";
            this.aShow8_9.Size = new System.Drawing.Size(89, 30);
            this.aShow8_9.TabIndex = 3;
            this.aShow8_9.Text = "8-9 劃";
            this.aShow8_9.UseVisualStyleBackColor = true;
            this.aShow8_9.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow6_7
            // 
            this.aShow6_7.AutoSize = true;
            this.aShow6_7.Location = new System.Drawing.Point(282, 1);
            this.aShow6_7.Margin = new System.Windows.Forms.Padding(4);
            this.aShow6_7.Name = "aShow6_7";
            this.aShow6_7.Size = new System.Drawing.Size(89, 30);
            this.aShow6_7.TabIndex = 2;
            this.aShow6_7.Text = "6-7 劃";
            this.aShow6_7.UseVisualStyleBackColor = true;
            this.aShow6_7.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShow1_5
            // 
            this.aShow1_5.AutoSize = true;
            this.aShow1_5.Location = new System.Drawing.Point(182, 1);
            this.aShow1_5.Margin = new System.Windows.Forms.Padding(4);
            this.aShow1_5.Name = "aShow1_5";
            this.aShow1_5.Size = new System.Drawing.Size(89, 30);
            this.aShow1_5.TabIndex = 1;
            this.aShow1_5.Text = "1-5 劃";
            this.aShow1_5.UseVisualStyleBackColor = true;
            this.aShow1_5.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aShowAll
            // 
            this.aShowAll.AutoSize = true;
            this.aShowAll.Checked = true;
            this.aShowAll.Location = new System.Drawing.Point(99, 1);
            this.aShowAll.Margin = new System.Windows.Forms.Padding(4);
            this.aShowAll.Name = "aShowAll";
            this.aShowAll.Size = new System.Drawing.Size(72, 30);
            this.aShowAll.TabIndex = 0;
            this.aShowAll.TabStop = true;
            this.aShowAll.Text = "所有";
            this.aShowAll.UseVisualStyleBackColor = true;
            this.aShowAll.CheckedChanged += new System.EventHandler(this.OnShowCheckedChanged);
            // 
            // aNamePanel
            // 
            this.aNamePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aNamePanel.Controls.Add(this.aNameSelection);
            this.aNamePanel.Location = new System.Drawing.Point(394, 10);
            this.aNamePanel.Name = "aNamePanel";
            this.aNamePanel.Size = new System.Drawing.Size(586, 177);
            this.aNamePanel.TabIndex = 91;
            // 
            // aNameSelection
            // 
            this.aNameSelection.ButtonBackColor = System.Drawing.Color.White;
            this.aNameSelection.ButtonBorderColor = System.Drawing.Color.Black;
            this.aNameSelection.ButtonForeColor = System.Drawing.Color.Black;
            this.aNameSelection.ColumnCount = 8;
            this.aNameSelection.CurrentPageIndex = 0;
            this.aNameSelection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aNameSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aNameSelection.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aNameSelection.GroupFilter = "";
            this.aNameSelection.HighLightSelectedItem = false;
            this.aNameSelection.Location = new System.Drawing.Point(0, 0);
            this.aNameSelection.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.aNameSelection.MaxStroke = -1;
            this.aNameSelection.MinStroke = -1;
            this.aNameSelection.Name = "aNameSelection";
            this.aNameSelection.NoSorting = false;
            this.aNameSelection.PageItemCount = 23;
            this.aNameSelection.Size = new System.Drawing.Size(586, 177);
            this.aNameSelection.TabIndex = 0;
            this.aNameSelection.TextBackColor = System.Drawing.Color.White;
            this.aNameSelection.TextBorderColor = System.Drawing.Color.Black;
            this.aNameSelection.TextForeColor = System.Drawing.Color.Black;
            this.aNameSelection.ItemClicked += new System.EventHandler<rental.General.ChineseCharSelection.ItemClickedArgs>(this.aNameSelection_ItemClicked_1);
            this.aNameSelection.PageIndexChanged += new System.EventHandler(this.aNameSelection_PageIndexChanged);
            // 
            // aCode
            // 
            this.aCode.Location = new System.Drawing.Point(82, 51);
            this.aCode.MaxLength = 50;
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(201, 34);
            this.aCode.TabIndex = 1;
            this.aCode.TextChanged += new System.EventHandler(this.aCode_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 26);
            this.label8.TabIndex = 90;
            this.label8.Text = "特徵:";
            // 
            // aFeaturePanel
            // 
            this.aFeaturePanel.Controls.Add(this.aMainSplit);
            this.aFeaturePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aFeaturePanel.Location = new System.Drawing.Point(5, 239);
            this.aFeaturePanel.Name = "aFeaturePanel";
            this.aFeaturePanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 5);
            this.aFeaturePanel.Size = new System.Drawing.Size(990, 356);
            this.aFeaturePanel.TabIndex = 91;
            // 
            // aMainSplit
            // 
            this.aMainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainSplit.IsSplitterFixed = true;
            this.aMainSplit.Location = new System.Drawing.Point(10, 0);
            this.aMainSplit.Name = "aMainSplit";
            // 
            // aMainSplit.Panel1
            // 
            this.aMainSplit.Panel1.Controls.Add(this.aFeatureGroup);
            // 
            // aMainSplit.Panel2
            // 
            this.aMainSplit.Panel2.Controls.Add(this.aRemark);
            this.aMainSplit.Panel2.Controls.Add(this.aRemarkCaption);
            this.aMainSplit.Panel2.Controls.Add(this.aKeypad);
            this.aMainSplit.Size = new System.Drawing.Size(970, 351);
            this.aMainSplit.SplitterDistance = 498;
            this.aMainSplit.TabIndex = 95;
            // 
            // aRemark
            // 
            this.aRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aRemark.Location = new System.Drawing.Point(0, 246);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aRemark.Size = new System.Drawing.Size(468, 105);
            this.aRemark.TabIndex = 95;
            // 
            // aRemarkCaption
            // 
            this.aRemarkCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.aRemarkCaption.Location = new System.Drawing.Point(0, 213);
            this.aRemarkCaption.Name = "aRemarkCaption";
            this.aRemarkCaption.Size = new System.Drawing.Size(468, 33);
            this.aRemarkCaption.TabIndex = 96;
            this.aRemarkCaption.Text = "備註";
            this.aRemarkCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aKeypad
            // 
            this.aKeypad.Dock = System.Windows.Forms.DockStyle.Top;
            this.aKeypad.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aKeypad.Location = new System.Drawing.Point(0, 0);
            this.aKeypad.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.aKeypad.Name = "aKeypad";
            this.aKeypad.Size = new System.Drawing.Size(468, 213);
            this.aKeypad.TabIndex = 94;
            this.aKeypad.CharPress += new System.EventHandler<rental.General.KeypadControl.CharPressArgs>(this.aKeypad_CharPress);
            // 
            // CustomerSimpeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aFeaturePanel);
            this.Controls.Add(this.aTopPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "CustomerEdit";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1000, 600);
            this.aFeatureGroup.ResumeLayout(false);
            this.aTopPanel.ResumeLayout(false);
            this.aTopPanel.PerformLayout();
            this.aChineseIndexPanel.ResumeLayout(false);
            this.aChineseIndexPanel.PerformLayout();
            this.aNamePanel.ResumeLayout(false);
            this.aFeaturePanel.ResumeLayout(false);
            this.aMainSplit.Panel1.ResumeLayout(false);
            this.aMainSplit.Panel2.ResumeLayout(false);
            this.aMainSplit.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aMainSplit)).EndInit();
            this.aMainSplit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RadioButton aGenderFemale;
        private System.Windows.Forms.RadioButton aGenderMale;
        private System.Windows.Forms.CheckBox aMarketing;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox aCustomerName;
        private System.Windows.Forms.Panel aTopPanel;
        private System.Windows.Forms.GroupBox aFeatureGroup;
        private rental.General.ListSelection aFeatureSelection;
        private System.Windows.Forms.TextBox aCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel aNamePanel;
        private rental.General.ChineseCharSelection aNameSelection;
        private System.Windows.Forms.Panel aChineseIndexPanel;
        private System.Windows.Forms.RadioButton aShow16;
        private System.Windows.Forms.RadioButton aShow10_12;
        private System.Windows.Forms.RadioButton aShow8_9;
        private System.Windows.Forms.RadioButton aShow6_7;
        private System.Windows.Forms.RadioButton aShow1_5;
        private System.Windows.Forms.RadioButton aShowAll;
        private System.Windows.Forms.Label aPageInfo;
        private System.Windows.Forms.RadioButton aShow13_15;
        private System.Windows.Forms.Button aClearCode;
        private System.Windows.Forms.TextBox aNameFilter;
        private System.Windows.Forms.Button aClearFilter;
        private rental.General.KeypadControl aKeypad;
        private System.Windows.Forms.Panel aFeaturePanel;
        private ListingCommand aCustomerType;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.SplitContainer aMainSplit;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Label aRemarkCaption;
        private rental.General.ChineseCharSelection aFeatureGroupSelection;
    }
}
