namespace rental.Master
{
    partial class MortgageGenerateForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MortgageGenerateForm));
            this.aMortgageInterest = new memdb.controls.numberinput();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.aMortgageStartDate = new System.Windows.Forms.DateTimePicker();
            this.aMortgagePeriod = new memdb.controls.numberinput();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.aMortgagePrice = new memdb.controls.numberinput();
            this.aMainGrid = new DevExpress.XtraGrid.GridControl();
            this.aMainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.aClose = new memdb.controls.button();
            this.aSave = new memdb.controls.button();
            this.aGenerate = new memdb.controls.button();
            this.label1 = new System.Windows.Forms.Label();
            this.aYear = new System.Windows.Forms.ComboBox();
            this.aDigit = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.aCaption = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.aCancelPaid = new memdb.controls.button();
            this.aAddPaid = new memdb.controls.button();
            this.aEdit = new memdb.controls.button();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // aMortgageInterest
            // 
            this.aMortgageInterest.Location = new System.Drawing.Point(494, 48);
            this.aMortgageInterest.Name = "aMortgageInterest";
            this.aMortgageInterest.Size = new System.Drawing.Size(77, 28);
            this.aMortgageInterest.TabIndex = 8;
            this.aMortgageInterest.Text = "0";
            this.aMortgageInterest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(427, 52);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(61, 20);
            this.label47.TabIndex = 32;
            this.label47.Text = "年利率:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(21, 16);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(93, 20);
            this.label46.TabIndex = 31;
            this.label46.Text = "第一期日期:";
            // 
            // aMortgageStartDate
            // 
            this.aMortgageStartDate.CustomFormat = "yyyy/MM/dd";
            this.aMortgageStartDate.Enabled = false;
            this.aMortgageStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aMortgageStartDate.Location = new System.Drawing.Point(120, 12);
            this.aMortgageStartDate.Name = "aMortgageStartDate";
            this.aMortgageStartDate.Size = new System.Drawing.Size(138, 28);
            this.aMortgageStartDate.TabIndex = 4;
            // 
            // aMortgagePeriod
            // 
            this.aMortgagePeriod.Location = new System.Drawing.Point(335, 48);
            this.aMortgagePeriod.Name = "aMortgagePeriod";
            this.aMortgagePeriod.ReadOnly = true;
            this.aMortgagePeriod.Size = new System.Drawing.Size(77, 28);
            this.aMortgagePeriod.TabIndex = 7;
            this.aMortgagePeriod.Text = "0";
            this.aMortgagePeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(284, 52);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(45, 20);
            this.label45.TabIndex = 30;
            this.label45.Text = "期數:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(21, 52);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(77, 20);
            this.label44.TabIndex = 29;
            this.label44.Text = "按揭金額:";
            // 
            // aMortgagePrice
            // 
            this.aMortgagePrice.Location = new System.Drawing.Point(104, 48);
            this.aMortgagePrice.Name = "aMortgagePrice";
            this.aMortgagePrice.ReadOnly = true;
            this.aMortgagePrice.Size = new System.Drawing.Size(154, 28);
            this.aMortgagePrice.TabIndex = 6;
            this.aMortgagePrice.Text = "0";
            this.aMortgagePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // aMainGrid
            // 
            this.aMainGrid.Location = new System.Drawing.Point(25, 92);
            this.aMainGrid.MainView = this.aMainGridView;
            this.aMainGrid.Name = "aMainGrid";
            this.aMainGrid.Size = new System.Drawing.Size(847, 337);
            this.aMainGrid.TabIndex = 0;
            this.aMainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.aMainGridView});
            // 
            // aMainGridView
            // 
            this.aMainGridView.GridControl = this.aMainGrid;
            this.aMainGridView.Name = "aMainGridView";
            this.aMainGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.aMainGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.aMainGridView.OptionsBehavior.Editable = false;
            this.aMainGridView.OptionsCustomization.AllowColumnMoving = false;
            this.aMainGridView.OptionsCustomization.AllowFilter = false;
            this.aMainGridView.OptionsCustomization.AllowGroup = false;
            this.aMainGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.aMainGridView.OptionsCustomization.AllowSort = false;
            this.aMainGridView.OptionsMenu.EnableColumnMenu = false;
            this.aMainGridView.OptionsMenu.EnableFooterMenu = false;
            this.aMainGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.aMainGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.aMainGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.aMainGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.aMainGridView.OptionsMenu.ShowSplitItem = false;
            this.aMainGridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.aMainGridView.OptionsView.ShowFooter = true;
            this.aMainGridView.OptionsView.ShowGroupPanel = false;
            this.aMainGridView.OptionsView.ShowIndicator = false;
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
            this.aClose.Location = new System.Drawing.Point(769, 471);
            this.aClose.Name = "aClose";
            this.aClose.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aClose.Size = new System.Drawing.Size(103, 30);
            this.aClose.TabIndex = 3;
            this.aClose.Text = "關閉";
            this.aClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aClose.UseVisualStyleBackColor = false;
            this.aClose.WidthCount = 1;
            this.aClose.Click += new System.EventHandler(this.aClose_Click);
            // 
            // aSave
            // 
            this.aSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aSave.BackgroundImage")));
            this.aSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aSave.Caption = "儲存";
            this.aSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aSave.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aSave.ImageIndex = 0;
            this.aSave.Key = null;
            this.aSave.Location = new System.Drawing.Point(660, 471);
            this.aSave.Name = "aSave";
            this.aSave.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aSave.Size = new System.Drawing.Size(103, 30);
            this.aSave.TabIndex = 2;
            this.aSave.Text = "儲存";
            this.aSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aSave.UseVisualStyleBackColor = false;
            this.aSave.WidthCount = 1;
            this.aSave.Click += new System.EventHandler(this.aSave_Click);
            // 
            // aGenerate
            // 
            this.aGenerate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aGenerate.BackgroundImage")));
            this.aGenerate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aGenerate.Caption = "重新計算按揭";
            this.aGenerate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aGenerate.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aGenerate.ImageIndex = 0;
            this.aGenerate.Key = null;
            this.aGenerate.Location = new System.Drawing.Point(709, 47);
            this.aGenerate.Name = "aGenerate";
            this.aGenerate.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aGenerate.Size = new System.Drawing.Size(163, 30);
            this.aGenerate.TabIndex = 9;
            this.aGenerate.Text = "重新計算按揭";
            this.aGenerate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aGenerate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aGenerate.UseVisualStyleBackColor = false;
            this.aGenerate.WidthCount = 1;
            this.aGenerate.Click += new System.EventHandler(this.aGenerate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 442);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 40;
            this.label1.Text = "年份:";
            // 
            // aYear
            // 
            this.aYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aYear.FormattingEnabled = true;
            this.aYear.IntegralHeight = false;
            this.aYear.Location = new System.Drawing.Point(71, 438);
            this.aYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aYear.MaxDropDownItems = 10;
            this.aYear.Name = "aYear";
            this.aYear.Size = new System.Drawing.Size(84, 28);
            this.aYear.TabIndex = 1;
            this.aYear.SelectedIndexChanged += new System.EventHandler(this.aYear_SelectedIndexChanged);
            // 
            // aDigit
            // 
            this.aDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aDigit.FormattingEnabled = true;
            this.aDigit.IntegralHeight = false;
            this.aDigit.Location = new System.Drawing.Point(335, 12);
            this.aDigit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aDigit.MaxDropDownItems = 10;
            this.aDigit.Name = "aDigit";
            this.aDigit.Size = new System.Drawing.Size(77, 28);
            this.aDigit.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(268, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 20);
            this.label2.TabIndex = 42;
            this.label2.Text = "小數位:";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(577, 52);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(23, 20);
            this.label58.TabIndex = 43;
            this.label58.Text = "%";
            // 
            // aCaption
            // 
            this.aCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCaption.Location = new System.Drawing.Point(431, 9);
            this.aCaption.Name = "aCaption";
            this.aCaption.Size = new System.Drawing.Size(441, 35);
            this.aCaption.TabIndex = 44;
            this.aCaption.Text = "-";
            this.aCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(168, 444);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 17);
            this.label3.TabIndex = 45;
            this.label3.Text = "* 已付款按揭沒法重新計算";
            // 
            // aCancelPaid
            // 
            this.aCancelPaid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aCancelPaid.BackgroundImage")));
            this.aCancelPaid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aCancelPaid.Caption = "取消最後一次付款";
            this.aCancelPaid.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aCancelPaid.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aCancelPaid.ImageIndex = 0;
            this.aCancelPaid.Key = null;
            this.aCancelPaid.Location = new System.Drawing.Point(335, 471);
            this.aCancelPaid.Name = "aCancelPaid";
            this.aCancelPaid.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aCancelPaid.Size = new System.Drawing.Size(145, 30);
            this.aCancelPaid.TabIndex = 46;
            this.aCancelPaid.TabStop = false;
            this.aCancelPaid.Text = "取消最後一次付款";
            this.aCancelPaid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aCancelPaid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aCancelPaid.UseVisualStyleBackColor = false;
            this.aCancelPaid.WidthCount = 1;
            this.aCancelPaid.Click += new System.EventHandler(this.aCancelPaid_Click);
            // 
            // aAddPaid
            // 
            this.aAddPaid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aAddPaid.BackgroundImage")));
            this.aAddPaid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aAddPaid.Caption = "付款";
            this.aAddPaid.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aAddPaid.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aAddPaid.ImageIndex = 0;
            this.aAddPaid.Key = null;
            this.aAddPaid.Location = new System.Drawing.Point(486, 471);
            this.aAddPaid.Name = "aAddPaid";
            this.aAddPaid.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aAddPaid.Size = new System.Drawing.Size(145, 30);
            this.aAddPaid.TabIndex = 47;
            this.aAddPaid.TabStop = false;
            this.aAddPaid.Text = "付款";
            this.aAddPaid.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aAddPaid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aAddPaid.UseVisualStyleBackColor = false;
            this.aAddPaid.WidthCount = 1;
            this.aAddPaid.Click += new System.EventHandler(this.aAddPaid_Click);
            // 
            // aEdit
            // 
            this.aEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aEdit.BackgroundImage")));
            this.aEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aEdit.Caption = "修改";
            this.aEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aEdit.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aEdit.ImageIndex = 0;
            this.aEdit.Key = null;
            this.aEdit.Location = new System.Drawing.Point(25, 471);
            this.aEdit.Name = "aEdit";
            this.aEdit.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aEdit.Size = new System.Drawing.Size(145, 30);
            this.aEdit.TabIndex = 48;
            this.aEdit.TabStop = false;
            this.aEdit.Text = "修改";
            this.aEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.aEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aEdit.UseVisualStyleBackColor = false;
            this.aEdit.WidthCount = 1;
            this.aEdit.Click += new System.EventHandler(this.aEdit_Click);
            // 
            // MortgageGenerateForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(904, 512);
            this.Controls.Add(this.aEdit);
            this.Controls.Add(this.aAddPaid);
            this.Controls.Add(this.aCancelPaid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.aCaption);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.aDigit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.aYear);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aGenerate);
            this.Controls.Add(this.aSave);
            this.Controls.Add(this.aClose);
            this.Controls.Add(this.aMainGrid);
            this.Controls.Add(this.aMortgageInterest);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.aMortgageStartDate);
            this.Controls.Add(this.aMortgagePeriod);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.aMortgagePrice);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MortgageGenerateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "按揭";
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private memdb.controls.numberinput aMortgageInterest;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.DateTimePicker aMortgageStartDate;
        private memdb.controls.numberinput aMortgagePeriod;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private memdb.controls.numberinput aMortgagePrice;
        private DevExpress.XtraGrid.GridControl aMainGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView aMainGridView;
        private memdb.controls.button aClose;
        private memdb.controls.button aSave;
        private memdb.controls.button aGenerate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox aYear;
        private System.Windows.Forms.ComboBox aDigit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label aCaption;
        private System.Windows.Forms.Label label3;
        private memdb.controls.button aCancelPaid;
        private memdb.controls.button aAddPaid;
        private memdb.controls.button aEdit;
    }
}
