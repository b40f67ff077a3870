using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.Data;
using rental.FloorPlan;

namespace rental.Report
{
    /// <summary>
    /// The floor plan's slip for the receipt printer: the customer's table fees (利是) and/or
    /// the settled items of a day, with the total.
    /// </summary>
    public partial class PlayReceipt : XtraReport
    {
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private GroupFooterBand GroupFooter1;
        private XRLabel aCompanyName;
        private XRLabel aTitle;
        private XRLabel aCustomer;
        private XRLabel aFeature;
        private XRLabel aNumber;
        private XRLabel aDate;
        private XRLine xrLine1;
        private XRLabel aLineCaption;
        private XRLabel aLineValue;
        private XRLine xrLine2;
        private XRLabel aTotalCaption;
        private XRLabel aTotal;
        private XRPictureBox aQRCode;
        private DataSet aMainDataSet;
        private DataTable aMainDataTable;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Section "1" of ShowReceipt: the table fees of the time rows.
        /// </summary>
        public const string SectionTableFee = "1";

        /// <summary>
        /// Section "2" of ShowReceipt: the PlayLogTran rows of the logs.
        /// </summary>
        public const string SectionInvoice = "2";

        public PlayReceipt()
        {
            InitializeComponent();
            this.aCompanyName.Text = Common.GetSetting("print_companyname", "DEMO");
        }

        /// <summary>
        /// Fills the slip and returns its total. pNumber above 0 keeps one PlayLog (plog_number),
        /// pTimeAutoID above 0 keeps one time row for the table fees.
        /// </summary>
        public decimal LoadData(string pCaption, DateTime pDate, long pFloorAutoID, long pCustomerAutoID, List<string> pSections, int pNumber, long pTimeAutoID, bool pShowQRCode)
        {
            decimal _Total = 0;

            this.aTitle.Text = pCaption;
            // The date is the business day pDate, but the time is the database clock at printing,
            // so a slip for an earlier day still shows when it was printed.
            this.aDate.Text = string.Format("{0} {1}", pDate.ToString("yyyy/MM/dd"), Common.DBController.GetSystemDateTime().ToString("HH:mm"));
            this.aNumber.Text = pNumber > 0 ? string.Format("編號: {0}", pNumber) : "";

            DataRow _Customer = null;
            this.aCustomer.Text = FlatCanvas.GetCustomerName(pCustomerAutoID, false, ref _Customer);
            this.aFeature.Text = "";
            // Features print unless print_hide_features is "1"; an empty feature leaves the label
            // blank.
            if (Common.GetSetting("print_hide_features", "0") != "1")
            {
                string _Feature = FlatCanvas.GetCustomerFeature(pCustomerAutoID, "");
                if (!string.IsNullOrEmpty(_Feature)) this.aFeature.Text = string.Format("特徵: {0}", _Feature);
            }

            DataTable _LogTable = FlatCanvas.GetCustomerLogData(pDate, pFloorAutoID, pCustomerAutoID, false);
            // An empty filter makes DataTable.Select return every row, so a pNumber of 0 or less
            // covers all of the customer's logs that day.
            string _NumberFilter = pNumber > 0 ? string.Format("plog_number = {0}", pNumber) : "";

            // The sections are independent and both may go on one slip; lines print in the order
            // added, so table fees always come before items.
            if (pSections.Contains(SectionTableFee))
            {
                string _Filter = _NumberFilter;
                // A time row id replaces the number filter rather than narrowing it, so pNumber no
                // longer limits the table fees; the invoice section still uses pNumber.
                if (pTimeAutoID > 0) _Filter = string.Format("ptime_auto_id = {0}", pTimeAutoID);

                foreach (DataRow _Row in _LogTable.Select(_Filter, "plog_number, ptime_starttime"))
                {
                    decimal _Amount = Convert.ToDecimal(memdb.main.GetValue(_Row, "ptime_amount", 0));
                    // Time rows without a fee are left off both the lines and the total.
                    if (_Amount == 0) continue;

                    AddLine(string.Format("{0} {1:HH:mm} 利是", _Row["fls_caption"], Convert.ToDateTime(_Row["ptime_starttime"])), _Amount);
                    _Total += _Amount;
                }
            }

            if (pSections.Contains(SectionInvoice))
            {
                DataTable _TranTable = FlatCanvas.GetCustomerPlayLogTranData(pDate, pFloorAutoID, pCustomerAutoID);
                // Items are kept even at zero, unlike the table fees.
                foreach (DataRow _Row in _TranTable.Select(_NumberFilter, "plog_number, item_order, ptran_index"))
                {
                    decimal _Amount = Convert.ToDecimal(_Row["total_grand"]);
                    AddLine(_Row["prod_name"].ToString(), _Amount);
                    _Total += _Amount;
                }
            }

            this.aTotalCaption.Text = FlatCanvas.GetActualPayText(_Total);
            // Only the display is rounded: a total of 12345 shows as "12,345", and the returned
            // _Total keeps any fraction.
            this.aTotal.Text = _Total.ToString("n0");

            // The customer's entry code, as on the QR ticket, for invoices when the setting asks.
            if (pShowQRCode || Common.GetSetting<int>("invoice_print_qrcode", 0) == 1)
            {
                this.aQRCode.Image = rental.QRCode.QRCode.GetImage(PlayReceiptQRCode.GetCustomerCode(pCustomerAutoID), new Size(200, 200));
            }
            else
            {
                this.aQRCode.Visible = false;
            }

            return _Total;
        }

        /// <summary>
        /// Each row becomes one Detail line, because the report is bound to aMainDataTable through
        /// DataMember "Table1".
        /// </summary>
        private void AddLine(string pCaption, decimal pAmount)
        {
            DataRow _Row = aMainDataTable.NewRow();
            _Row["caption"] = pCaption;
            _Row["amount"] = pAmount;
            aMainDataTable.Rows.Add(_Row);
        }

        /// <summary>
        /// pPrint sends the slip to the receipt printer (registry Printer/generalprinter), otherwise
        /// it is previewed. pShowQRCode adds the customer's QR code.
        /// </summary>
        public static void ShowReceipt(string pCaption, DateTime pDate, long pFloorAutoID, long pCustomerAutoID, List<string> pSections, int pNumber, long pTimeAutoID, bool pPrint, bool pShowQRCode)
        {
            PlayReceipt _Report = new PlayReceipt();
            _Report.Name = string.Format("{0} - {1}", pCaption, pDate.ToString("yyyy/MM/dd"));
            _Report.PrinterName = Common.GetRegisterValue("Printer", "generalprinter", "");
            // The total returned by LoadData is not used here.
            _Report.LoadData(pCaption, pDate, pFloorAutoID, pCustomerAutoID, pSections, pNumber, pTimeAutoID, pShowQRCode);

            PrintReport(_Report, pPrint);
        }

        /// <summary>
        /// Prints on the report's printer, or previews. A printer that can't print is reported, not
        /// thrown.
        /// </summary>
        internal static void PrintReport(XtraReport pReport, bool pPrint)
        {
            // The tool is disposed after printing, or once the modal preview is closed.
            using (ReportPrintTool _Tool = new ReportPrintTool(pReport))
            {
                if (pPrint)
                {
                    // Only printing goes through Print; an error raised in the preview is not
                    // caught.
                    Print(_Tool.Print);
                }
                else
                {
                    _Tool.ShowPreviewDialog();
                }
            }
        }

        /// <summary>
        /// Runs pPrint; a printer that can't print (none installed) is reported, not thrown.
        /// </summary>
        internal static void Print(Action pPrint)
        {
            try
            {
                pPrint();
            }
            catch (Exception ex)
            {
                Common.ShowMessage(string.Format("沒法列印！\r\n{0}", ex.Message), IxraFen.General.Message.MessageType.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Controls are laid out for 295 units: page width 315 less margins of 10 and 10. Line
        /// caption 205 plus amount 90, and total caption 175 plus total 120, each fill that width.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.aLineCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.aLineValue = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.aCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.aTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.aCustomer = new DevExpress.XtraReports.UI.XRLabel();
            this.aFeature = new DevExpress.XtraReports.UI.XRLabel();
            this.aNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.aDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.aTotalCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.aTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.aQRCode = new DevExpress.XtraReports.UI.XRPictureBox();
            this.aMainDataSet = new System.Data.DataSet();
            this.aMainDataTable = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.aLineCaption,
            this.aLineValue});
            this.Detail.HeightF = 22F;
            this.Detail.Name = "Detail";
            // 
            // aLineCaption
            // 
            this.aLineCaption.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "caption")});
            this.aLineCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.aLineCaption.Name = "aLineCaption";
            this.aLineCaption.SizeF = new System.Drawing.SizeF(205F, 22F);
            this.aLineCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aLineValue
            // 
            this.aLineValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "amount", "{0:n0}")});
            this.aLineValue.LocationFloat = new DevExpress.Utils.PointFloat(205F, 0F);
            this.aLineValue.Name = "aLineValue";
            this.aLineValue.SizeF = new System.Drawing.SizeF(90F, 22F);
            this.aLineValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.aCompanyName,
            this.aTitle,
            this.aCustomer,
            this.aFeature,
            this.aNumber,
            this.aDate,
            this.xrLine1});
            this.PageHeader.HeightF = 150F;
            this.PageHeader.Name = "PageHeader";
            // 
            // aCompanyName
            // 
            this.aCompanyName.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14F, System.Drawing.FontStyle.Bold);
            this.aCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.aCompanyName.Name = "aCompanyName";
            this.aCompanyName.SizeF = new System.Drawing.SizeF(295F, 30F);
            this.aCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // aTitle
            // 
            this.aTitle.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.aTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 30F);
            this.aTitle.Name = "aTitle";
            this.aTitle.SizeF = new System.Drawing.SizeF(295F, 25F);
            this.aTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // aCustomer
            // 
            this.aCustomer.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            this.aCustomer.Name = "aCustomer";
            this.aCustomer.SizeF = new System.Drawing.SizeF(205F, 22F);
            this.aCustomer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aNumber
            // 
            this.aNumber.LocationFloat = new DevExpress.Utils.PointFloat(205F, 60F);
            this.aNumber.Name = "aNumber";
            this.aNumber.SizeF = new System.Drawing.SizeF(90F, 22F);
            this.aNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // aFeature
            // 
            this.aFeature.CanShrink = true;
            this.aFeature.LocationFloat = new DevExpress.Utils.PointFloat(0F, 82F);
            this.aFeature.Name = "aFeature";
            this.aFeature.SizeF = new System.Drawing.SizeF(295F, 22F);
            this.aFeature.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aDate
            // 
            this.aDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 104F);
            this.aDate.Name = "aDate";
            this.aDate.SizeF = new System.Drawing.SizeF(295F, 22F);
            this.aDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLine1
            // 
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 135F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(295F, 2F);
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine2,
            this.aTotalCaption,
            this.aTotal,
            this.aQRCode});
            this.GroupFooter1.HeightF = 250F;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // xrLine2
            // 
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(295F, 2F);
            // 
            // aTotalCaption
            // 
            this.aTotalCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.aTotalCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 12F);
            this.aTotalCaption.Name = "aTotalCaption";
            this.aTotalCaption.SizeF = new System.Drawing.SizeF(175F, 25F);
            this.aTotalCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aTotal
            // 
            this.aTotal.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Bold);
            this.aTotal.LocationFloat = new DevExpress.Utils.PointFloat(175F, 12F);
            this.aTotal.Name = "aTotal";
            this.aTotal.SizeF = new System.Drawing.SizeF(120F, 25F);
            this.aTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // aQRCode
            // 
            this.aQRCode.LocationFloat = new DevExpress.Utils.PointFloat(72F, 45F);
            this.aQRCode.Name = "aQRCode";
            this.aQRCode.SizeF = new System.Drawing.SizeF(150F, 150F);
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
            this.dataColumn2});
            this.aMainDataTable.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "caption";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "amount";
            this.dataColumn2.DataType = typeof(decimal);
            // 
            // PlayReceipt
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.GroupFooter1});
            this.DataMember = "Table1";
            this.DataSource = this.aMainDataSet;
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this.Margins = new System.Drawing.Printing.Margins(10, 10, 10, 10);
            this.PageHeight = 1169;
            this.PageWidth = 315;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ShowPrintMarginsWarning = false;
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
