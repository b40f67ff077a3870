namespace rental.Report
{
    partial class BSReport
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

        #region Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.aCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.aTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.aSubTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.aYear = new DevExpress.XtraReports.UI.XRLabel();
            this.aPrintDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.aCode = new DevExpress.XtraReports.UI.XRLabel();
            this.aName = new DevExpress.XtraReports.UI.XRLabel();
            this.aOtherName = new DevExpress.XtraReports.UI.XRLabel();
            this.aAmount = new DevExpress.XtraReports.UI.XRLabel();
            this.aSubTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.aTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.aHiddenSubTotal = new DevExpress.XtraReports.UI.FormattingRule();
            this.aBoldRow = new DevExpress.XtraReports.UI.FormattingRule();
            this.aMainDataSet = new System.Data.DataSet();
            this.aMainDataTable = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 30F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.aCompanyName,
            this.aTitle,
            this.aSubTitle,
            this.aYear,
            this.aPrintDate,
            this.xrLabel1,
            this.xrLabel2,
            this.xrLabel3,
            this.xrLabel4});
            this.PageHeader.HeightF = 140F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // aCompanyName
            // 
            this.aCompanyName.Font = new System.Drawing.Font("Microsoft JhengHei UI", 15.75F);
            this.aCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.aCompanyName.Name = "aCompanyName";
            this.aCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aCompanyName.SizeF = new System.Drawing.SizeF(787F, 30F);
            this.aCompanyName.StylePriority.UseFont = false;
            this.aCompanyName.StylePriority.UseTextAlignment = false;
            this.aCompanyName.Text = "aCompanyName";
            this.aCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aTitle
            // 
            this.aTitle.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold);
            this.aTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 30F);
            this.aTitle.Name = "aTitle";
            this.aTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aTitle.SizeF = new System.Drawing.SizeF(787F, 30F);
            this.aTitle.StylePriority.UseFont = false;
            this.aTitle.StylePriority.UseTextAlignment = false;
            this.aTitle.Text = "aTitle";
            this.aTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aSubTitle
            // 
            this.aSubTitle.CanGrow = false;
            this.aSubTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            this.aSubTitle.Multiline = true;
            this.aSubTitle.Name = "aSubTitle";
            this.aSubTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aSubTitle.SizeF = new System.Drawing.SizeF(587F, 46F);
            this.aSubTitle.StylePriority.UseTextAlignment = false;
            this.aSubTitle.Text = "aSubTitle";
            this.aSubTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // aYear
            // 
            this.aYear.LocationFloat = new DevExpress.Utils.PointFloat(587F, 60F);
            this.aYear.Name = "aYear";
            this.aYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aYear.SizeF = new System.Drawing.SizeF(200F, 23F);
            this.aYear.StylePriority.UseTextAlignment = false;
            this.aYear.Text = "aYear";
            this.aYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // aPrintDate
            // 
            this.aPrintDate.LocationFloat = new DevExpress.Utils.PointFloat(587F, 83F);
            this.aPrintDate.Name = "aPrintDate";
            this.aPrintDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aPrintDate.SizeF = new System.Drawing.SizeF(200F, 23F);
            this.aPrintDate.StylePriority.UseTextAlignment = false;
            this.aPrintDate.Text = "aPrintDate";
            this.aPrintDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel1.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 110F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "編號";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(100F, 110F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(260F, 23F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "名稱";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel3.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(360F, 110F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(257F, 23F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "其他名稱";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel4.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(617F, 110F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(170F, 23F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "金額";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.aCode,
            this.aName,
            this.aOtherName,
            this.aAmount,
            this.aSubTotal});
            this.Detail.HeightF = 23F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // aCode
            // 
            this.aCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "coa_code")});
            this.aCode.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.aCode.Name = "aCode";
            this.aCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aCode.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.aCode.StylePriority.UseTextAlignment = false;
            this.aCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aName
            // 
            this.aName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "coa_name")});
            this.aName.FormattingRules.Add(this.aBoldRow);
            this.aName.LocationFloat = new DevExpress.Utils.PointFloat(100F, 0F);
            this.aName.Name = "aName";
            this.aName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aName.SizeF = new System.Drawing.SizeF(260F, 23F);
            this.aName.StylePriority.UseTextAlignment = false;
            this.aName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aOtherName
            // 
            this.aOtherName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "coa_othername")});
            this.aOtherName.LocationFloat = new DevExpress.Utils.PointFloat(360F, 0F);
            this.aOtherName.Name = "aOtherName";
            this.aOtherName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aOtherName.SizeF = new System.Drawing.SizeF(257F, 23F);
            this.aOtherName.StylePriority.UseTextAlignment = false;
            this.aOtherName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aAmount
            // 
            this.aAmount.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "amount", "{0:n2}")});
            this.aAmount.LocationFloat = new DevExpress.Utils.PointFloat(617F, 0F);
            this.aAmount.Name = "aAmount";
            this.aAmount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aAmount.SizeF = new System.Drawing.SizeF(170F, 23F);
            this.aAmount.StylePriority.UseTextAlignment = false;
            this.aAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // aSubTotal
            // 
            this.aSubTotal.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.aSubTotal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "subtotal", "{0:n2}")});
            this.aSubTotal.FormattingRules.Add(this.aHiddenSubTotal);
            this.aSubTotal.FormattingRules.Add(this.aBoldRow);
            this.aSubTotal.LocationFloat = new DevExpress.Utils.PointFloat(617F, 0F);
            this.aSubTotal.Name = "aSubTotal";
            this.aSubTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aSubTotal.SizeF = new System.Drawing.SizeF(170F, 23F);
            this.aSubTotal.StylePriority.UseBorders = false;
            this.aSubTotal.StylePriority.UseTextAlignment = false;
            this.aSubTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel5,
            this.aTotal});
            this.GroupFooter1.HeightF = 35F;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupFooter1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(417F, 5F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(200F, 23F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "總計";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // aTotal
            // 
            this.aTotal.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.aTotal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "amount", "{0:n2}")});
            this.aTotal.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.aTotal.LocationFloat = new DevExpress.Utils.PointFloat(617F, 5F);
            this.aTotal.Name = "aTotal";
            this.aTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aTotal.SizeF = new System.Drawing.SizeF(170F, 23F);
            this.aTotal.StylePriority.UseBorders = false;
            this.aTotal.StylePriority.UseFont = false;
            this.aTotal.StylePriority.UseTextAlignment = false;
            xrSummary1.FormatString = "{0:n2}";
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.aTotal.Summary = xrSummary1;
            this.aTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 30F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // aHiddenSubTotal
            // 
            this.aHiddenSubTotal.Condition = "IsNull([subtotal])";
            this.aHiddenSubTotal.Formatting.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.aHiddenSubTotal.Name = "aHiddenSubTotal";
            // 
            // aBoldRow
            // 
            this.aBoldRow.Condition = "[rowtype] <> 0";
            this.aBoldRow.Formatting.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.aBoldRow.Name = "aBoldRow";
            // 
            // aMainDataSet
            // 
            this.aMainDataSet.DataSetName = "NewDataSet";
            this.aMainDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.aMainDataTable});
            // 
            // aMainDataTable
            // 
            this.aMainDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6});
            this.aMainDataTable.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "rowtype";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "coa_code";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "coa_name";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "coa_othername";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "amount";
            this.dataColumn5.DataType = typeof(decimal);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "subtotal";
            this.dataColumn6.DataType = typeof(decimal);
            // 
            // BSReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.PageHeader,
            this.Detail,
            this.GroupFooter1,
            this.BottomMargin});
            this.DataMember = "Table1";
            this.DataSource = this.aMainDataSet;
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.aHiddenSubTotal,
            this.aBoldRow});
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 30, 30);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "14.2";
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel aCompanyName;
        private DevExpress.XtraReports.UI.XRLabel aTitle;
        private DevExpress.XtraReports.UI.XRLabel aSubTitle;
        private DevExpress.XtraReports.UI.XRLabel aYear;
        private DevExpress.XtraReports.UI.XRLabel aPrintDate;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRLabel aCode;
        private DevExpress.XtraReports.UI.XRLabel aName;
        private DevExpress.XtraReports.UI.XRLabel aOtherName;
        private DevExpress.XtraReports.UI.XRLabel aAmount;
        private DevExpress.XtraReports.UI.XRLabel aSubTotal;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        protected DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel aTotal;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.FormattingRule aHiddenSubTotal;
        private DevExpress.XtraReports.UI.FormattingRule aBoldRow;
        private System.Data.DataSet aMainDataSet;
        private System.Data.DataTable aMainDataTable;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
    }
}
