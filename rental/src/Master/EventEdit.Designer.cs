namespace rental.Master
{
    partial class EventEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventEdit));
            this.aCode = new System.Windows.Forms.TextBox();
            this.aCodeCaption = new System.Windows.Forms.Label();
            this.aDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.aBackColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.aForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.aStartDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.aGeneratePanel = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.aGenerateNumber = new memdb.controls.numberinput();
            this.label6 = new System.Windows.Forms.Label();
            this.aGenerateType = new memdb.controls.arraycombo();
            this.aSearch = new memdb.controls.button();
            this.aStatus = new System.Windows.Forms.Label();
            this.aPresetColorControl = new rental.General.PresetColorControl();
            ((System.ComponentModel.ISupportInitialize)(this.aBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aForeColor.Properties)).BeginInit();
            this.aGeneratePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aCode
            // 
            this.aCode.Enabled = false;
            this.aCode.Location = new System.Drawing.Point(354, 22);
            this.aCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(134, 28);
            this.aCode.TabIndex = 1;
            // 
            // aCodeCaption
            // 
            this.aCodeCaption.Location = new System.Drawing.Point(260, 26);
            this.aCodeCaption.Name = "aCodeCaption";
            this.aCodeCaption.Size = new System.Drawing.Size(92, 20);
            this.aCodeCaption.TabIndex = 42;
            this.aCodeCaption.Text = "車牌:";
            this.aCodeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // aDate
            // 
            this.aDate.CustomFormat = "yyyy/MM/dd";
            this.aDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate.Location = new System.Drawing.Point(96, 22);
            this.aDate.Name = "aDate";
            this.aDate.Size = new System.Drawing.Size(158, 28);
            this.aDate.TabIndex = 0;
            this.aDate.ValueChanged += new System.EventHandler(this.aDate_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(43, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 20);
            this.label10.TabIndex = 41;
            this.label10.Text = "日期:";
            // 
            // aRemark
            // 
            this.aRemark.Location = new System.Drawing.Point(96, 162);
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aRemark.Size = new System.Drawing.Size(315, 75);
            this.aRemark.TabIndex = 4;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(45, 162);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(45, 20);
            this.label29.TabIndex = 44;
            this.label29.Text = "備註:";
            // 
            // aBackColor
            // 
            this.aBackColor.EditValue = System.Drawing.Color.Empty;
            this.aBackColor.Location = new System.Drawing.Point(96, 88);
            this.aBackColor.Name = "aBackColor";
            this.aBackColor.Properties.Appearance.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aBackColor.Properties.Appearance.Options.UseFont = true;
            this.aBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aBackColor.Size = new System.Drawing.Size(202, 26);
            this.aBackColor.TabIndex = 3;
            // 
            // aForeColor
            // 
            this.aForeColor.EditValue = System.Drawing.Color.Empty;
            this.aForeColor.Location = new System.Drawing.Point(96, 56);
            this.aForeColor.Name = "aForeColor";
            this.aForeColor.Properties.Appearance.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aForeColor.Properties.Appearance.Options.UseFont = true;
            this.aForeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aForeColor.Size = new System.Drawing.Size(202, 26);
            this.aForeColor.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 20);
            this.label5.TabIndex = 47;
            this.label5.Text = "背景顏色:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 20);
            this.label1.TabIndex = 48;
            this.label1.Text = "文字顏色:";
            // 
            // aStartDate
            // 
            this.aStartDate.CustomFormat = "yyyy/MM/dd";
            this.aStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aStartDate.Location = new System.Drawing.Point(103, 61);
            this.aStartDate.Name = "aStartDate";
            this.aStartDate.Size = new System.Drawing.Size(136, 28);
            this.aStartDate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 20);
            this.label2.TabIndex = 43;
            this.label2.Text = "開始日期:";
            // 
            // aGeneratePanel
            // 
            this.aGeneratePanel.Controls.Add(this.label7);
            this.aGeneratePanel.Controls.Add(this.label3);
            this.aGeneratePanel.Controls.Add(this.aGenerateNumber);
            this.aGeneratePanel.Controls.Add(this.label6);
            this.aGeneratePanel.Controls.Add(this.aGenerateType);
            this.aGeneratePanel.Controls.Add(this.label2);
            this.aGeneratePanel.Controls.Add(this.aStartDate);
            this.aGeneratePanel.Location = new System.Drawing.Point(15, 243);
            this.aGeneratePanel.Name = "aGeneratePanel";
            this.aGeneratePanel.Size = new System.Drawing.Size(494, 102);
            this.aGeneratePanel.TabIndex = 6;
            this.aGeneratePanel.TabStop = false;
            this.aGeneratePanel.Text = "生產事件";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(257, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 20);
            this.label7.TabIndex = 56;
            this.label7.Text = "重覆";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(374, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 20);
            this.label3.TabIndex = 55;
            this.label3.Text = "次";
            // 
            // aGenerateNumber
            // 
            this.aGenerateNumber.Location = new System.Drawing.Point(304, 61);
            this.aGenerateNumber.Name = "aGenerateNumber";
            this.aGenerateNumber.Size = new System.Drawing.Size(64, 28);
            this.aGenerateNumber.TabIndex = 2;
            this.aGenerateNumber.Text = "0";
            this.aGenerateNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(52, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 20);
            this.label6.TabIndex = 53;
            this.label6.Text = "重覆:";
            // 
            // aGenerateType
            // 
            this.aGenerateType.DisplayMember = "Display";
            this.aGenerateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aGenerateType.FormattingEnabled = true;
            this.aGenerateType.Location = new System.Drawing.Point(103, 26);
            this.aGenerateType.Name = "aGenerateType";
            this.aGenerateType.Size = new System.Drawing.Size(136, 28);
            this.aGenerateType.TabIndex = 0;
            this.aGenerateType.ValueMember = "Value";
            this.aGenerateType.SelectedIndexChanged += new System.EventHandler(this.aGenerateType_SelectedIndexChanged);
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
            this.aSearch.Location = new System.Drawing.Point(494, 21);
            this.aSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aSearch.Name = "aSearch";
            this.aSearch.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aSearch.Size = new System.Drawing.Size(83, 31);
            this.aSearch.TabIndex = 5;
            this.aSearch.Text = "尋找";
            this.aSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aSearch.UseVisualStyleBackColor = false;
            this.aSearch.WidthCount = 1;
            this.aSearch.Click += new System.EventHandler(this.aSearch_Click);
            // 
            // aStatus
            // 
            this.aStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aStatus.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aStatus.Location = new System.Drawing.Point(492, 59);
            this.aStatus.Name = "aStatus";
            this.aStatus.Size = new System.Drawing.Size(85, 33);
            this.aStatus.TabIndex = 49;
            this.aStatus.Text = "-";
            this.aStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // aPresetColorControl
            // 
            this.aPresetColorControl.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aPresetColorControl.Location = new System.Drawing.Point(96, 122);
            this.aPresetColorControl.Margin = new System.Windows.Forms.Padding(5);
            this.aPresetColorControl.Name = "aPresetColorControl";
            this.aPresetColorControl.Size = new System.Drawing.Size(382, 42);
            this.aPresetColorControl.TabIndex = 50;
            this.aPresetColorControl.ColorClicked += new System.EventHandler<rental.General.PresetColorControl.ColorClickedArgs>(this.aPresetColorControl_ColorClicked);
            // 
            // EventEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aStatus);
            this.Controls.Add(this.aGeneratePanel);
            this.Controls.Add(this.aBackColor);
            this.Controls.Add(this.aForeColor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.aSearch);
            this.Controls.Add(this.aCode);
            this.Controls.Add(this.aCodeCaption);
            this.Controls.Add(this.aDate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.aPresetColorControl);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "EventEdit";
            this.Size = new System.Drawing.Size(592, 374);
            ((System.ComponentModel.ISupportInitialize)(this.aBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aForeColor.Properties)).EndInit();
            this.aGeneratePanel.ResumeLayout(false);
            this.aGeneratePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private memdb.controls.button aSearch;
        private System.Windows.Forms.TextBox aCode;
        private System.Windows.Forms.Label aCodeCaption;
        private System.Windows.Forms.DateTimePicker aDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Label label29;
        private DevExpress.XtraEditors.ColorPickEdit aBackColor;
        private DevExpress.XtraEditors.ColorPickEdit aForeColor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker aStartDate;
        private System.Windows.Forms.Label label2;
        private memdb.controls.arraycombo aGenerateType;
        private System.Windows.Forms.GroupBox aGeneratePanel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private memdb.controls.numberinput aGenerateNumber;
        private System.Windows.Forms.Label aStatus;
        private General.PresetColorControl aPresetColorControl;
    }
}
