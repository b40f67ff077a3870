namespace rental.Master
{
    partial class GLEdit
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
            this.aRemark = new System.Windows.Forms.TextBox();
            this.aCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.aDate = new System.Windows.Forms.DateTimePicker();
            this.aMainGrid = new DevExpress.XtraGrid.GridControl();
            this.aMainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acolCOA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aCOAEditor = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acolCOAName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aCOANameEditor = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acolRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.acolDR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aAmountEditor = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.acolCR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aMainTab = new DevExpress.XtraTab.XtraTabControl();
            this.aInputTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.aRemarkTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.aStatus = new System.Windows.Forms.Label();
            this.aCaption = new System.Windows.Forms.Label();
            this.aMainPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.aFlatList = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aCOAEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aCOANameEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aAmountEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainTab)).BeginInit();
            this.aMainTab.SuspendLayout();
            this.aInputTabPage.SuspendLayout();
            this.aRemarkTabPage.SuspendLayout();
            this.aMainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aRemark
            // 
            this.aRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aRemark.Location = new System.Drawing.Point(5, 5);
            this.aRemark.MaxLength = 1000;
            this.aRemark.Multiline = true;
            this.aRemark.Name = "aRemark";
            this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.aRemark.Size = new System.Drawing.Size(772, 436);
            this.aRemark.TabIndex = 0;
            // 
            // aCode
            // 
            this.aCode.Enabled = false;
            this.aCode.Location = new System.Drawing.Point(283, 9);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(140, 28);
            this.aCode.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(232, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.TabIndex = 49;
            this.label3.Text = "編號:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 51;
            this.label1.Text = "日期:";
            // 
            // aDate
            // 
            this.aDate.CustomFormat = "yyyy/MM/dd";
            this.aDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate.Location = new System.Drawing.Point(57, 9);
            this.aDate.Name = "aDate";
            this.aDate.Size = new System.Drawing.Size(158, 28);
            this.aDate.TabIndex = 0;
            // 
            // aMainGrid
            // 
            this.aMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainGrid.Location = new System.Drawing.Point(5, 5);
            this.aMainGrid.MainView = this.aMainGridView;
            this.aMainGrid.Name = "aMainGrid";
            this.aMainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aAmountEditor,
            this.aCOAEditor,
            this.aCOANameEditor});
            this.aMainGrid.Size = new System.Drawing.Size(813, 436);
            this.aMainGrid.TabIndex = 0;
            this.aMainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.aMainGridView});
            this.aMainGrid.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.aMainGrid_EditorKeyDown);
            // 
            // aMainGridView
            // 
            this.aMainGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.acolCOA,
            this.acolCOAName,
            this.acolRemark,
            this.acolDR,
            this.acolCR});
            this.aMainGridView.GridControl = this.aMainGrid;
            this.aMainGridView.Name = "aMainGridView";
            this.aMainGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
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
            this.aMainGridView.OptionsNavigation.EnterMoveNextColumn = true;
            this.aMainGridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.aMainGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.aMainGridView.OptionsView.ShowFooter = true;
            this.aMainGridView.OptionsView.ShowGroupPanel = false;
            this.aMainGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.aMainGridView_FocusedRowChanged);
            this.aMainGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.aMainGridView_FocusedColumnChanged);
            this.aMainGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.aMainGridView_CellValueChanged);
            this.aMainGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.aMainGridView_CellValueChanging);
            this.aMainGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.aMainGridView_RowUpdated);
            this.aMainGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aMainGridView_KeyDown);
            // 
            // acolCOA
            // 
            this.acolCOA.Caption = "科目編號";
            this.acolCOA.ColumnEdit = this.aCOAEditor;
            this.acolCOA.FieldName = "gd_coa_auto_id";
            this.acolCOA.Name = "acolCOA";
            this.acolCOA.OptionsColumn.FixedWidth = true;
            this.acolCOA.Visible = true;
            this.acolCOA.VisibleIndex = 0;
            this.acolCOA.Width = 100;
            // 
            // aCOAEditor
            // 
            this.aCOAEditor.AutoHeight = false;
            this.aCOAEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aCOAEditor.ImmediatePopup = true;
            this.aCOAEditor.Name = "aCOAEditor";
            this.aCOAEditor.NullText = " ";
            this.aCOAEditor.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.aCOAEditor.PopupFormSize = new System.Drawing.Size(600, 350);
            this.aCOAEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.aCOAEditor.View = this.repositoryItemGridLookUpEdit1View;
            this.aCOAEditor.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.aCOAEditor_CloseUp);
            this.aCOAEditor.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.aCOAEditor_Closed);
            this.aCOAEditor.EditValueChanged += new System.EventHandler(this.aCOAEditor_EditValueChanged);
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsBehavior.Editable = false;
            this.repositoryItemGridLookUpEdit1View.OptionsCustomization.AllowColumnMoving = false;
            this.repositoryItemGridLookUpEdit1View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemGridLookUpEdit1View.OptionsCustomization.AllowGroup = false;
            this.repositoryItemGridLookUpEdit1View.OptionsCustomization.AllowQuickHideColumns = false;
            this.repositoryItemGridLookUpEdit1View.OptionsCustomization.AllowSort = false;
            this.repositoryItemGridLookUpEdit1View.OptionsMenu.EnableColumnMenu = false;
            this.repositoryItemGridLookUpEdit1View.OptionsMenu.EnableFooterMenu = false;
            this.repositoryItemGridLookUpEdit1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.repositoryItemGridLookUpEdit1View.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemGridLookUpEdit1View.OptionsMenu.ShowAutoFilterRowItem = false;
            this.repositoryItemGridLookUpEdit1View.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.repositoryItemGridLookUpEdit1View.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.repositoryItemGridLookUpEdit1View.OptionsMenu.ShowSplitItem = false;
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // acolCOAName
            // 
            this.acolCOAName.Caption = "科目名稱";
            this.acolCOAName.ColumnEdit = this.aCOANameEditor;
            this.acolCOAName.FieldName = "gd_coa_auto_id";
            this.acolCOAName.MaxWidth = 300;
            this.acolCOAName.Name = "acolCOAName";
            this.acolCOAName.OptionsColumn.AllowEdit = false;
            this.acolCOAName.OptionsColumn.AllowFocus = false;
            this.acolCOAName.Visible = true;
            this.acolCOAName.VisibleIndex = 1;
            this.acolCOAName.Width = 120;
            // 
            // aCOANameEditor
            // 
            this.aCOANameEditor.AutoHeight = false;
            this.aCOANameEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aCOANameEditor.Name = "aCOANameEditor";
            this.aCOANameEditor.NullText = " ";
            this.aCOANameEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.aCOANameEditor.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // acolRemark
            // 
            this.acolRemark.Caption = "備註";
            this.acolRemark.FieldName = "gd_remark";
            this.acolRemark.Name = "acolRemark";
            this.acolRemark.Visible = true;
            this.acolRemark.VisibleIndex = 2;
            this.acolRemark.Width = 234;
            // 
            // acolDR
            // 
            this.acolDR.AppearanceCell.Options.UseTextOptions = true;
            this.acolDR.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.acolDR.AppearanceHeader.Options.UseTextOptions = true;
            this.acolDR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.acolDR.Caption = "DR";
            this.acolDR.ColumnEdit = this.aAmountEditor;
            this.acolDR.DisplayFormat.FormatString = "n2";
            this.acolDR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.acolDR.FieldName = "gd_dr";
            this.acolDR.Name = "acolDR";
            this.acolDR.OptionsColumn.FixedWidth = true;
            this.acolDR.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "gd_dr", "{0:n2}")});
            this.acolDR.Visible = true;
            this.acolDR.VisibleIndex = 3;
            this.acolDR.Width = 150;
            // 
            // aAmountEditor
            // 
            this.aAmountEditor.AutoHeight = false;
            this.aAmountEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aAmountEditor.DisplayFormat.FormatString = "n2";
            this.aAmountEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.aAmountEditor.Mask.EditMask = "n2";
            this.aAmountEditor.Name = "aAmountEditor";
            // 
            // acolCR
            // 
            this.acolCR.AppearanceCell.Options.UseTextOptions = true;
            this.acolCR.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.acolCR.AppearanceHeader.Options.UseTextOptions = true;
            this.acolCR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.acolCR.Caption = "CR";
            this.acolCR.ColumnEdit = this.aAmountEditor;
            this.acolCR.DisplayFormat.FormatString = "n2";
            this.acolCR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.acolCR.FieldName = "gd_cr";
            this.acolCR.Name = "acolCR";
            this.acolCR.OptionsColumn.FixedWidth = true;
            this.acolCR.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "gd_cr", "{0:n2}")});
            this.acolCR.Visible = true;
            this.acolCR.VisibleIndex = 4;
            this.acolCR.Width = 150;
            // 
            // aMainTab
            // 
            this.aMainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainTab.Location = new System.Drawing.Point(0, 46);
            this.aMainTab.Name = "aMainTab";
            this.aMainTab.SelectedTabPage = this.aInputTabPage;
            this.aMainTab.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.aMainTab.Size = new System.Drawing.Size(829, 475);
            this.aMainTab.TabIndex = 1;
            this.aMainTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.aInputTabPage,
            this.aRemarkTabPage});
            this.aMainTab.TabStop = false;
            this.aMainTab.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.aMainTab_SelectedPageChanged);
            // 
            // aInputTabPage
            // 
            this.aInputTabPage.Controls.Add(this.aMainGrid);
            this.aInputTabPage.Name = "aInputTabPage";
            this.aInputTabPage.Padding = new System.Windows.Forms.Padding(5);
            this.aInputTabPage.Size = new System.Drawing.Size(823, 446);
            this.aInputTabPage.Text = "項目";
            // 
            // aRemarkTabPage
            // 
            this.aRemarkTabPage.Controls.Add(this.aRemark);
            this.aRemarkTabPage.Name = "aRemarkTabPage";
            this.aRemarkTabPage.Padding = new System.Windows.Forms.Padding(5);
            this.aRemarkTabPage.Size = new System.Drawing.Size(782, 446);
            this.aRemarkTabPage.Text = "備註";
            // 
            // aStatus
            // 
            this.aStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aStatus.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aStatus.Location = new System.Drawing.Point(747, 7);
            this.aStatus.Name = "aStatus";
            this.aStatus.Size = new System.Drawing.Size(77, 33);
            this.aStatus.TabIndex = 52;
            this.aStatus.Text = "Status";
            this.aStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // aCaption
            // 
            this.aCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCaption.Location = new System.Drawing.Point(706, 7);
            this.aCaption.Name = "aCaption";
            this.aCaption.Size = new System.Drawing.Size(35, 33);
            this.aCaption.TabIndex = 53;
            this.aCaption.Text = "-";
            this.aCaption.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // aMainPanel
            // 
            this.aMainPanel.Controls.Add(this.label2);
            this.aMainPanel.Controls.Add(this.aFlatList);
            this.aMainPanel.Controls.Add(this.label1);
            this.aMainPanel.Controls.Add(this.aCaption);
            this.aMainPanel.Controls.Add(this.label3);
            this.aMainPanel.Controls.Add(this.aStatus);
            this.aMainPanel.Controls.Add(this.aCode);
            this.aMainPanel.Controls.Add(this.aDate);
            this.aMainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aMainPanel.Location = new System.Drawing.Point(0, 0);
            this.aMainPanel.Name = "aMainPanel";
            this.aMainPanel.Size = new System.Drawing.Size(829, 46);
            this.aMainPanel.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(433, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 20);
            this.label2.TabIndex = 55;
            this.label2.Text = "物業/車牌:";
            // 
            // aFlatList
            // 
            this.aFlatList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aFlatList.FormattingEnabled = true;
            this.aFlatList.IntegralHeight = false;
            this.aFlatList.Location = new System.Drawing.Point(523, 9);
            this.aFlatList.MaxDropDownItems = 20;
            this.aFlatList.Name = "aFlatList";
            this.aFlatList.Size = new System.Drawing.Size(177, 28);
            this.aFlatList.TabIndex = 1;
            // 
            // GLEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aMainTab);
            this.Controls.Add(this.aMainPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "GLEdit";
            this.Size = new System.Drawing.Size(829, 521);
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aCOAEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aCOANameEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aAmountEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainTab)).EndInit();
            this.aMainTab.ResumeLayout(false);
            this.aInputTabPage.ResumeLayout(false);
            this.aRemarkTabPage.ResumeLayout(false);
            this.aRemarkTabPage.PerformLayout();
            this.aMainPanel.ResumeLayout(false);
            this.aMainPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.TextBox aCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker aDate;
        private DevExpress.XtraGrid.GridControl aMainGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView aMainGridView;
        private DevExpress.XtraTab.XtraTabControl aMainTab;
        private DevExpress.XtraTab.XtraTabPage aInputTabPage;
        private DevExpress.XtraTab.XtraTabPage aRemarkTabPage;
        private System.Windows.Forms.Label aStatus;
        private System.Windows.Forms.Label aCaption;
        private DevExpress.XtraGrid.Columns.GridColumn acolCOA;
        private DevExpress.XtraGrid.Columns.GridColumn acolCOAName;
        private DevExpress.XtraGrid.Columns.GridColumn acolRemark;
        private DevExpress.XtraGrid.Columns.GridColumn acolDR;
        private DevExpress.XtraGrid.Columns.GridColumn acolCR;
        private System.Windows.Forms.Panel aMainPanel;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit aAmountEditor;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit aCOAEditor;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit aCOANameEditor;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox aFlatList;
    }
}
