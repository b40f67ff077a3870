namespace rental.Report
{
    partial class GridReport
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
            this.aMainGrid = new DevExpress.XtraGrid.GridControl();
            this.aMainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.aSearchPanel = new System.Windows.Forms.Panel();
            this.aMainPivotGrid = new rental.General.GridFooterControl();
            this.aMainSpreadSheet = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // aMainGrid
            // 
            this.aMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainGrid.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aMainGrid.Location = new System.Drawing.Point(0, 40);
            this.aMainGrid.MainView = this.aMainGridView;
            this.aMainGrid.Name = "aMainGrid";
            this.aMainGrid.Size = new System.Drawing.Size(758, 434);
            this.aMainGrid.TabIndex = 1;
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
            this.aMainGridView.OptionsMenu.EnableColumnMenu = false;
            this.aMainGridView.OptionsMenu.EnableFooterMenu = false;
            this.aMainGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.aMainGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.aMainGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.aMainGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.aMainGridView.OptionsMenu.ShowSplitItem = false;
            this.aMainGridView.OptionsView.ColumnAutoWidth = false;
            this.aMainGridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.aMainGridView.OptionsView.ShowFooter = true;
            this.aMainGridView.OptionsView.ShowGroupPanel = false;
            this.aMainGridView.OptionsView.ShowIndicator = false;
            // 
            // aSearchPanel
            // 
            this.aSearchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aSearchPanel.Location = new System.Drawing.Point(0, 0);
            this.aSearchPanel.Name = "aSearchPanel";
            this.aSearchPanel.Size = new System.Drawing.Size(758, 40);
            this.aSearchPanel.TabIndex = 0;
            this.aSearchPanel.Visible = false;
            // 
            // aMainPivotGrid
            // 
            this.aMainPivotGrid.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aMainPivotGrid.Location = new System.Drawing.Point(144, 119);
            this.aMainPivotGrid.Margin = new System.Windows.Forms.Padding(5);
            this.aMainPivotGrid.Name = "aMainPivotGrid";
            this.aMainPivotGrid.Size = new System.Drawing.Size(366, 174);
            this.aMainPivotGrid.TabIndex = 2;
            this.aMainPivotGrid.Visible = false;
            // 
            // aMainSpreadSheet
            // 
            this.aMainSpreadSheet.Location = new System.Drawing.Point(41, 207);
            this.aMainSpreadSheet.Name = "aMainSpreadSheet";
            this.aMainSpreadSheet.Options.Behavior.Column.AutoFit = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Column.Delete = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Column.Hide = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Column.Insert = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Column.Resize = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Column.Unhide = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Copy = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.CreateNew = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Cut = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Drag = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Drop = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.FreezePanes = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Group.ChangeSettings = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Group.Collapse = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Group.CollapseExpandOnProtectedSheet = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Group.Expand = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Group.Group = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Group.Ungroup = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.OfficeScrolling = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Open = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Paste = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Print = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Protection.AllowUsersToEditRange = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Protection.ProtectSheet = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Protection.ProtectWorkbook = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Protection.UnprotectSheet = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Protection.UnprotectWorkbook = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Row.AutoFit = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Row.Delete = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Row.Hide = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Row.Insert = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Row.Resize = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Row.Unhide = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Save = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.SaveAs = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Selection.AllowExtendSelection = false;
            this.aMainSpreadSheet.Options.Behavior.Selection.AllowMultiSelection = false;
            this.aMainSpreadSheet.Options.Behavior.Selection.MoveActiveCellMode = DevExpress.XtraSpreadsheet.MoveActiveCellModeOnEnterPress.Right;
            this.aMainSpreadSheet.Options.Behavior.ShowPopupMenu = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Worksheet.Delete = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Worksheet.Hide = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Worksheet.Insert = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Worksheet.Rename = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Worksheet.TabColor = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Worksheet.Unhide = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.Behavior.Zooming = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.DocumentCapabilities.Charts = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.DocumentCapabilities.Pictures = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.DocumentCapabilities.Undo = DevExpress.XtraSpreadsheet.DocumentCapability.Disabled;
            this.aMainSpreadSheet.Options.TabSelector.Visibility = DevExpress.XtraSpreadsheet.SpreadsheetElementVisibility.Hidden;
            this.aMainSpreadSheet.Options.View.ShowColumnHeaders = false;
            this.aMainSpreadSheet.Options.View.ShowPrintArea = false;
            this.aMainSpreadSheet.Options.View.ShowRowHeaders = false;
            this.aMainSpreadSheet.ReadOnly = true;
            this.aMainSpreadSheet.Size = new System.Drawing.Size(400, 200);
            this.aMainSpreadSheet.TabIndex = 3;
            this.aMainSpreadSheet.Text = "spreadsheetControl1";
            this.aMainSpreadSheet.Visible = false;
            // 
            // GridReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aMainSpreadSheet);
            this.Controls.Add(this.aMainPivotGrid);
            this.Controls.Add(this.aMainGrid);
            this.Controls.Add(this.aSearchPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "GridReport";
            this.Size = new System.Drawing.Size(758, 474);
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGridView)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl aMainGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView aMainGridView;
        private System.Windows.Forms.Panel aSearchPanel;
        private rental.General.GridFooterControl aMainPivotGrid;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl aMainSpreadSheet;
    }
}
