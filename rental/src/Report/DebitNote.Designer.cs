namespace rental.Report
{
    partial class DebitNote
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebitNote));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.aMainDataTable = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.aHiddenShowOnlyAmount = new DevExpress.XtraReports.UI.FormattingRule();
            this.aBoldIfAmount = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.aHiddenAll = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.aHiddenFormat = new DevExpress.XtraReports.UI.FormattingRule();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.aOwnerFullAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.aOwnerTel = new DevExpress.XtraReports.UI.XRLabel();
            this.aOwnerAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.aOwnerName = new DevExpress.XtraReports.UI.XRLabel();
            this.aOwnerDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.aCompanyEmailCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.aCompanyEmail = new DevExpress.XtraReports.UI.XRLabel();
            this.aCompanyFaxCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.aCompanyFax = new DevExpress.XtraReports.UI.XRLabel();
            this.aCompanyTel = new DevExpress.XtraReports.UI.XRLabel();
            this.aCompanyTelCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.aCompanyAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.aCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.aFooter = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.SubBand1 = new DevExpress.XtraReports.UI.SubBand();
            this.aDetails = new DevExpress.XtraReports.UI.XRRichText();
            this.aMainDataSet = new System.Data.DataSet();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel12,
            this.xrLabel11,
            this.xrLabel9,
            this.xrLabel3,
            this.xrLabel1});
            this.Detail.HeightF = 23.33334F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel12
            // 
            this.xrLabel12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "ShowOnlyAmount", "{0:n2}")});
            this.xrLabel12.FormattingRules.Add(this.aHiddenShowOnlyAmount);
            this.xrLabel12.FormattingRules.Add(this.aBoldIfAmount);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(666.5834F, 0.333341F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 10, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(110.4166F, 23F);
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.StylePriority.UsePadding = false;
            this.xrLabel12.StylePriority.UseTextAlignment = false;
            this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // aMainDataTable
            // 
            this.aMainDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.aMainDataTable.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Remark1";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Remark2";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Amount";
            this.dataColumn3.DataType = typeof(decimal);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "ShowOnlyAmount";
            this.dataColumn4.DataType = typeof(decimal);
            // 
            // aHiddenShowOnlyAmount
            // 
            this.aHiddenShowOnlyAmount.Condition = "IsNull([ShowOnlyAmount])";
            this.aHiddenShowOnlyAmount.Formatting.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.aHiddenShowOnlyAmount.Name = "aHiddenShowOnlyAmount";
            // 
            // aBoldIfAmount
            // 
            this.aBoldIfAmount.Condition = "IsNull([Amount])==false";
            this.aBoldIfAmount.Formatting.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.aBoldIfAmount.Name = "aBoldIfAmount";
            // 
            // xrLabel11
            // 
            this.xrLabel11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "Remark2")});
            this.xrLabel11.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(35.41667F, 0.333341F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(564.5833F, 23F);
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.StylePriority.UsePadding = false;
            this.xrLabel11.StylePriority.UseTextAlignment = false;
            this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel9
            // 
            this.xrLabel9.FormattingRules.Add(this.aHiddenAll);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(616.5833F, 0F);
            this.xrLabel9.Multiline = true;
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 10, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrLabel9.StylePriority.UsePadding = false;
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.Text = "- $";
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // aHiddenAll
            // 
            this.aHiddenAll.Condition = "IsNull([Amount]) and IsNull([ShowOnlyAmount])";
            this.aHiddenAll.Formatting.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.aHiddenAll.Name = "aHiddenAll";
            // 
            // xrLabel3
            // 
            this.xrLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "Amount", "{0:n2}")});
            this.xrLabel3.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(666.5833F, 0F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 10, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(110.4166F, 23F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UsePadding = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "Remark1")});
            this.xrLabel1.FormattingRules.Add(this.aBoldIfAmount);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(10.00006F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(530.2083F, 23F);
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "xrLabel1";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aHiddenFormat
            // 
            this.aHiddenFormat.Condition = "IsNull([Amount])";
            this.aHiddenFormat.Formatting.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.aHiddenFormat.Name = "aHiddenFormat";
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 30F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 30F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine2,
            this.xrLabel6,
            this.xrLabel4,
            this.aOwnerFullAddress,
            this.aOwnerTel,
            this.aOwnerAddress,
            this.aOwnerName,
            this.aOwnerDate,
            this.xrLine1,
            this.xrLabel2,
            this.aCompanyEmailCaption,
            this.aCompanyEmail,
            this.aCompanyFaxCaption,
            this.aCompanyFax,
            this.aCompanyTel,
            this.aCompanyTelCaption,
            this.aCompanyAddress,
            this.aCompanyName});
            this.PageHeader.HeightF = 333.3333F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrLine2
            // 
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(9.99984F, 330.7083F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(766.9999F, 2F);
            // 
            // xrLabel6
            // 
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(612.4164F, 307.7083F);
            this.xrLabel6.Multiline = true;
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(164.5833F, 23F);
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "AMOUNT";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel4
            // 
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(9.999712F, 307.7083F);
            this.xrLabel4.Multiline = true;
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(390.6251F, 23F);
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "PARTICULAR";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // aOwnerFullAddress
            // 
            this.aOwnerFullAddress.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aOwnerFullAddress.LocationFloat = new DevExpress.Utils.PointFloat(9.999919F, 263.8749F);
            this.aOwnerFullAddress.Multiline = true;
            this.aOwnerFullAddress.Name = "aOwnerFullAddress";
            this.aOwnerFullAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aOwnerFullAddress.SizeF = new System.Drawing.SizeF(766.9999F, 23F);
            this.aOwnerFullAddress.StylePriority.UseFont = false;
            this.aOwnerFullAddress.StylePriority.UseTextAlignment = false;
            this.aOwnerFullAddress.Text = "Address";
            this.aOwnerFullAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // aOwnerTel
            // 
            this.aOwnerTel.LocationFloat = new DevExpress.Utils.PointFloat(400.9583F, 193.8333F);
            this.aOwnerTel.Multiline = true;
            this.aOwnerTel.Name = "aOwnerTel";
            this.aOwnerTel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aOwnerTel.SizeF = new System.Drawing.SizeF(376.0416F, 23F);
            this.aOwnerTel.StylePriority.UseTextAlignment = false;
            this.aOwnerTel.Text = "Tel";
            this.aOwnerTel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // aOwnerAddress
            // 
            this.aOwnerAddress.LocationFloat = new DevExpress.Utils.PointFloat(50.62501F, 213.625F);
            this.aOwnerAddress.Multiline = true;
            this.aOwnerAddress.Name = "aOwnerAddress";
            this.aOwnerAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aOwnerAddress.SizeF = new System.Drawing.SizeF(240.625F, 23F);
            this.aOwnerAddress.StylePriority.UseTextAlignment = false;
            this.aOwnerAddress.Text = "Address";
            this.aOwnerAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aOwnerName
            // 
            this.aOwnerName.LocationFloat = new DevExpress.Utils.PointFloat(50.62501F, 190.625F);
            this.aOwnerName.Multiline = true;
            this.aOwnerName.Name = "aOwnerName";
            this.aOwnerName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aOwnerName.SizeF = new System.Drawing.SizeF(240.625F, 23F);
            this.aOwnerName.StylePriority.UseTextAlignment = false;
            this.aOwnerName.Text = "Name";
            this.aOwnerName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aOwnerDate
            // 
            this.aOwnerDate.LocationFloat = new DevExpress.Utils.PointFloat(9.999998F, 135.1666F);
            this.aOwnerDate.Multiline = true;
            this.aOwnerDate.Name = "aOwnerDate";
            this.aOwnerDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aOwnerDate.SizeF = new System.Drawing.SizeF(164.5833F, 23F);
            this.aOwnerDate.StylePriority.UseTextAlignment = false;
            this.aOwnerDate.Text = "Date";
            this.aOwnerDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLine1
            // 
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(9.999935F, 119.625F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(766.9999F, 2F);
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(627.0833F, 121.625F);
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 10, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(149.9166F, 36.54165F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UsePadding = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Debit Note";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // aCompanyEmailCaption
            // 
            this.aCompanyEmailCaption.LocationFloat = new DevExpress.Utils.PointFloat(429.1667F, 89.50003F);
            this.aCompanyEmailCaption.Multiline = true;
            this.aCompanyEmailCaption.Name = "aCompanyEmailCaption";
            this.aCompanyEmailCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 10, 0, 0, 100F);
            this.aCompanyEmailCaption.SizeF = new System.Drawing.SizeF(85.41663F, 23F);
            this.aCompanyEmailCaption.StylePriority.UsePadding = false;
            this.aCompanyEmailCaption.StylePriority.UseTextAlignment = false;
            this.aCompanyEmailCaption.Text = "Email:";
            this.aCompanyEmailCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.aCompanyEmailCaption.Visible = false;
            // 
            // aCompanyEmail
            // 
            this.aCompanyEmail.CanShrink = true;
            this.aCompanyEmail.LocationFloat = new DevExpress.Utils.PointFloat(541.6667F, 89.50002F);
            this.aCompanyEmail.Multiline = true;
            this.aCompanyEmail.Name = "aCompanyEmail";
            this.aCompanyEmail.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aCompanyEmail.SizeF = new System.Drawing.SizeF(235.3332F, 23F);
            this.aCompanyEmail.StylePriority.UseTextAlignment = false;
            this.aCompanyEmail.Text = "Email";
            this.aCompanyEmail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.aCompanyEmail.WordWrap = false;
            // 
            // aCompanyFaxCaption
            // 
            this.aCompanyFaxCaption.LocationFloat = new DevExpress.Utils.PointFloat(429.1667F, 66.50002F);
            this.aCompanyFaxCaption.Multiline = true;
            this.aCompanyFaxCaption.Name = "aCompanyFaxCaption";
            this.aCompanyFaxCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 10, 0, 0, 100F);
            this.aCompanyFaxCaption.SizeF = new System.Drawing.SizeF(85.41663F, 23F);
            this.aCompanyFaxCaption.StylePriority.UsePadding = false;
            this.aCompanyFaxCaption.StylePriority.UseTextAlignment = false;
            this.aCompanyFaxCaption.Text = "Fax:";
            this.aCompanyFaxCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.aCompanyFaxCaption.Visible = false;
            // 
            // aCompanyFax
            // 
            this.aCompanyFax.CanShrink = true;
            this.aCompanyFax.LocationFloat = new DevExpress.Utils.PointFloat(541.6667F, 66.50003F);
            this.aCompanyFax.Multiline = true;
            this.aCompanyFax.Name = "aCompanyFax";
            this.aCompanyFax.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aCompanyFax.SizeF = new System.Drawing.SizeF(235.3332F, 23F);
            this.aCompanyFax.StylePriority.UseTextAlignment = false;
            this.aCompanyFax.Text = "Fax";
            this.aCompanyFax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.aCompanyFax.WordWrap = false;
            // 
            // aCompanyTel
            // 
            this.aCompanyTel.CanShrink = true;
            this.aCompanyTel.LocationFloat = new DevExpress.Utils.PointFloat(541.6667F, 43.50001F);
            this.aCompanyTel.Multiline = true;
            this.aCompanyTel.Name = "aCompanyTel";
            this.aCompanyTel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aCompanyTel.SizeF = new System.Drawing.SizeF(235.3332F, 23F);
            this.aCompanyTel.StylePriority.UseTextAlignment = false;
            this.aCompanyTel.Text = "Tel";
            this.aCompanyTel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.aCompanyTel.WordWrap = false;
            // 
            // aCompanyTelCaption
            // 
            this.aCompanyTelCaption.LocationFloat = new DevExpress.Utils.PointFloat(429.1667F, 43.50001F);
            this.aCompanyTelCaption.Multiline = true;
            this.aCompanyTelCaption.Name = "aCompanyTelCaption";
            this.aCompanyTelCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 10, 0, 0, 100F);
            this.aCompanyTelCaption.SizeF = new System.Drawing.SizeF(85.41663F, 23F);
            this.aCompanyTelCaption.StylePriority.UsePadding = false;
            this.aCompanyTelCaption.StylePriority.UseTextAlignment = false;
            this.aCompanyTelCaption.Text = "Tel:";
            this.aCompanyTelCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.aCompanyTelCaption.Visible = false;
            // 
            // aCompanyAddress
            // 
            this.aCompanyAddress.LocationFloat = new DevExpress.Utils.PointFloat(9.999998F, 56.00001F);
            this.aCompanyAddress.Multiline = true;
            this.aCompanyAddress.Name = "aCompanyAddress";
            this.aCompanyAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.aCompanyAddress.SizeF = new System.Drawing.SizeF(390.625F, 63.625F);
            this.aCompanyAddress.StylePriority.UsePadding = false;
            this.aCompanyAddress.StylePriority.UseTextAlignment = false;
            this.aCompanyAddress.Text = "aCompanyAddress\r\n2\r\n3";
            this.aCompanyAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // aCompanyName
            // 
            this.aCompanyName.Font = new System.Drawing.Font("Microsoft JhengHei UI", 18.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(9.999998F, 10.00001F);
            this.aCompanyName.Name = "aCompanyName";
            this.aCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aCompanyName.SizeF = new System.Drawing.SizeF(766.9996F, 33.5F);
            this.aCompanyName.StylePriority.UseFont = false;
            this.aCompanyName.StylePriority.UseTextAlignment = false;
            this.aCompanyName.Text = "aCompanyName";
            this.aCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.aFooter});
            this.PageFooter.HeightF = 33.33333F;
            this.PageFooter.Name = "PageFooter";
            // 
            // aFooter
            // 
            this.aFooter.CanShrink = true;
            this.aFooter.LocationFloat = new DevExpress.Utils.PointFloat(10.00006F, 0F);
            this.aFooter.Multiline = true;
            this.aFooter.Name = "aFooter";
            this.aFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.aFooter.SizeF = new System.Drawing.SizeF(766.9998F, 27.5F);
            this.aFooter.StylePriority.UseTextAlignment = false;
            this.aFooter.Text = "aCompanyAddress\r\n2\r\n3";
            this.aFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel10,
            this.xrLabel5,
            this.xrLabel8,
            this.xrLine3});
            this.GroupFooter1.HeightF = 45.83333F;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.SubBands.AddRange(new DevExpress.XtraReports.UI.SubBand[] {
            this.SubBand1});
            // 
            // xrLabel10
            // 
            this.xrLabel10.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(666.5833F, 39.99996F);
            this.xrLabel10.Multiline = true;
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(110.4167F, 3F);
            this.xrLabel10.StylePriority.UseBorders = false;
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel5
            // 
            this.xrLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "Amount", "{0:n2}")});
            this.xrLabel5.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(666.5833F, 16.99994F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 10, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(110.4166F, 23F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UsePadding = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            xrSummary1.FormatString = "{0:n2}";
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabel5.Summary = xrSummary1;
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel8
            // 
            this.xrLabel8.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(541.6667F, 16.99994F);
            this.xrLabel8.Multiline = true;
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(124.9165F, 23F);
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "Total: $";
            this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLine3
            // 
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(9.999919F, 9.999974F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new System.Drawing.SizeF(766.9999F, 2F);
            // 
            // SubBand1
            // 
            this.SubBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.aDetails});
            this.SubBand1.HeightF = 100F;
            this.SubBand1.Name = "SubBand1";
            // 
            // aDetails
            // 
            this.aDetails.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this.aDetails.LocationFloat = new DevExpress.Utils.PointFloat(10.00006F, 9.999974F);
            this.aDetails.Name = "aDetails";
            this.aDetails.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.aDetails.SerializableRtfString = resources.GetString("aDetails.SerializableRtfString");
            this.aDetails.SizeF = new System.Drawing.SizeF(766.9996F, 80.00002F);
            this.aDetails.StylePriority.UsePadding = false;
            // 
            // aMainDataSet
            // 
            this.aMainDataSet.DataSetName = "NewDataSet";
            this.aMainDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.aMainDataTable});
            // 
            // DebitNote
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.PageFooter,
            this.GroupFooter1});
            this.DataMember = "Table1";
            this.DataSource = this.aMainDataSet;
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.aHiddenFormat,
            this.aHiddenShowOnlyAmount,
            this.aBoldIfAmount,
            this.aHiddenAll});
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 30, 30);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "14.2";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Receipt_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel aCompanyEmailCaption;
        private DevExpress.XtraReports.UI.XRLabel aCompanyEmail;
        private DevExpress.XtraReports.UI.XRLabel aCompanyFaxCaption;
        private DevExpress.XtraReports.UI.XRLabel aCompanyFax;
        private DevExpress.XtraReports.UI.XRLabel aCompanyTel;
        private DevExpress.XtraReports.UI.XRLabel aCompanyTelCaption;
        private DevExpress.XtraReports.UI.XRLabel aCompanyAddress;
        private DevExpress.XtraReports.UI.XRLabel aCompanyName;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel aOwnerTel;
        private DevExpress.XtraReports.UI.XRLabel aOwnerAddress;
        private DevExpress.XtraReports.UI.XRLabel aOwnerName;
        private DevExpress.XtraReports.UI.XRLabel aOwnerDate;
        private DevExpress.XtraReports.UI.XRLabel aOwnerFullAddress;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel aFooter;
        private System.Data.DataSet aMainDataSet;
        private System.Data.DataTable aMainDataTable;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.FormattingRule aHiddenFormat;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private System.Data.DataColumn dataColumn4;
        private DevExpress.XtraReports.UI.FormattingRule aHiddenShowOnlyAmount;
        private DevExpress.XtraReports.UI.FormattingRule aBoldIfAmount;
        private DevExpress.XtraReports.UI.FormattingRule aHiddenAll;
        private DevExpress.XtraReports.UI.SubBand SubBand1;
        private DevExpress.XtraReports.UI.XRRichText aDetails;
    }
}
