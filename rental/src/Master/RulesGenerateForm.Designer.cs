namespace rental.Master
{
    partial class RulesGenerateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulesGenerateForm));
            this.aDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.aStart = new memdb.controls.button();
            this.aArea = new System.Windows.Forms.ComboBox();
            this.aAreaCaption = new System.Windows.Forms.Label();
            this.aLog = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.aClose = new memdb.controls.button();
            this.aRemark = new System.Windows.Forms.Label();
            this.aEndDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // aDate
            // 
            this.aDate.CustomFormat = "yyyy/MM/dd";
            this.aDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate.Location = new System.Drawing.Point(70, 50);
            this.aDate.Name = "aDate";
            this.aDate.Size = new System.Drawing.Size(144, 28);
            this.aDate.TabIndex = 1;
            this.aDate.ValueChanged += new System.EventHandler(this.aDate_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 20);
            this.label10.TabIndex = 26;
            this.label10.Text = "日期:";
            // 
            // aStart
            // 
            this.aStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aStart.BackgroundImage")));
            this.aStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aStart.Caption = "開始生成";
            this.aStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aStart.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aStart.ImageIndex = 0;
            this.aStart.Key = null;
            this.aStart.Location = new System.Drawing.Point(302, 8);
            this.aStart.Name = "aStart";
            this.aStart.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aStart.Size = new System.Drawing.Size(103, 30);
            this.aStart.TabIndex = 3;
            this.aStart.Text = "開始生成";
            this.aStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aStart.UseVisualStyleBackColor = false;
            this.aStart.WidthCount = 1;
            this.aStart.Click += new System.EventHandler(this.aStart_Click);
            // 
            // aArea
            // 
            this.aArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aArea.FormattingEnabled = true;
            this.aArea.Location = new System.Drawing.Point(70, 10);
            this.aArea.Name = "aArea";
            this.aArea.Size = new System.Drawing.Size(218, 28);
            this.aArea.TabIndex = 0;
            // 
            // aAreaCaption
            // 
            this.aAreaCaption.AutoSize = true;
            this.aAreaCaption.Location = new System.Drawing.Point(19, 14);
            this.aAreaCaption.Name = "aAreaCaption";
            this.aAreaCaption.Size = new System.Drawing.Size(45, 20);
            this.aAreaCaption.TabIndex = 29;
            this.aAreaCaption.Text = "大廈:";
            // 
            // aLog
            // 
            this.aLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aLog.Location = new System.Drawing.Point(10, 31);
            this.aLog.Multiline = true;
            this.aLog.Name = "aLog";
            this.aLog.ReadOnly = true;
            this.aLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aLog.Size = new System.Drawing.Size(376, 223);
            this.aLog.TabIndex = 0;
            this.aLog.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.aLog);
            this.groupBox1.Location = new System.Drawing.Point(19, 90);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10);
            this.groupBox1.Size = new System.Drawing.Size(396, 264);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "生成費用記錄";
            // 
            // aClose
            // 
            this.aClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aClose.BackgroundImage")));
            this.aClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aClose.Caption = "關閉";
            this.aClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aClose.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aClose.ImageIndex = 0;
            this.aClose.Key = null;
            this.aClose.Location = new System.Drawing.Point(312, 376);
            this.aClose.Name = "aClose";
            this.aClose.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aClose.Size = new System.Drawing.Size(103, 30);
            this.aClose.TabIndex = 5;
            this.aClose.Text = "關閉";
            this.aClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aClose.UseVisualStyleBackColor = false;
            this.aClose.WidthCount = 1;
            this.aClose.Click += new System.EventHandler(this.aClose_Click);
            // 
            // aRemark
            // 
            this.aRemark.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aRemark.Location = new System.Drawing.Point(19, 367);
            this.aRemark.Name = "aRemark";
            this.aRemark.Size = new System.Drawing.Size(257, 39);
            this.aRemark.TabIndex = 30;
            this.aRemark.Text = "此生成將依據在物業內的「自動生成費用」設定。請在物業內設定所需費用。";
            // 
            // aEndDate
            // 
            this.aEndDate.CustomFormat = "yyyy/MM/dd";
            this.aEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aEndDate.Location = new System.Drawing.Point(251, 50);
            this.aEndDate.Name = "aEndDate";
            this.aEndDate.Size = new System.Drawing.Size(144, 28);
            this.aEndDate.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(220, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 20);
            this.label3.TabIndex = 26;
            this.label3.Text = "至";
            // 
            // RulesGenerateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 418);
            this.Controls.Add(this.aEndDate);
            this.Controls.Add(this.aRemark);
            this.Controls.Add(this.aClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.aArea);
            this.Controls.Add(this.aAreaCaption);
            this.Controls.Add(this.aStart);
            this.Controls.Add(this.aDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label10);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.Name = "RulesGenerateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自動生成費用";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RulesGenerateForm_FormClosing);
            this.Shown += new System.EventHandler(this.RulesGenerateForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker aDate;
        private System.Windows.Forms.Label label10;
        private memdb.controls.button aStart;
        private System.Windows.Forms.ComboBox aArea;
        private System.Windows.Forms.Label aAreaCaption;
        private System.Windows.Forms.TextBox aLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private memdb.controls.button aClose;
        private System.Windows.Forms.Label aRemark;
        private System.Windows.Forms.DateTimePicker aEndDate;
        private System.Windows.Forms.Label label3;
    }
}
