using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace rental.Report
{
    /// <summary>
    /// The tables' QR codes as labels (以 Label 列印): one 50 x 30 mm label a code, the code on the
    /// left and the table (and seat) on the right, printed on the receipt printer.
    /// </summary>
    public partial class PlayReceiptQRCodeLabel : XtraReport
    {
        private DetailBand Detail;

        private System.ComponentModel.IContainer components = null;

        public PlayReceiptQRCodeLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one label page for the code with its caption.
        /// </summary>
        public void AddLabel(string pCaption, string pCode)
        {
            SubBand _Band = new SubBand();
            // The band fills the whole printable height, so each code gets a label page of its
            // own: 118 - 5 - 5 = 108 report units.
            _Band.HeightF = this.PageHeight - this.Margins.Top - this.Margins.Bottom;

            XRPictureBox _Picture = new XRPictureBox();
            _Picture.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            // The code box is square and as tall as the band, 108 x 108; the 200 x 200 image is
            // drawn into it.
            _Picture.SizeF = new SizeF(_Band.HeightF, _Band.HeightF);
            _Picture.Image = rental.QRCode.QRCode.GetImage(pCode, new Size(200, 200));

            XRLabel _Label = new XRLabel();
            _Label.LocationFloat = new DevExpress.Utils.PointFloat(_Band.HeightF + 2F, 0F);
            // The caption takes the printable width left after the code and a 2-unit gap: 197 - 5
            // - 5 - 108 - 2 = 77.
            _Label.SizeF = new SizeF(this.PageWidth - this.Margins.Left - this.Margins.Right - _Band.HeightF - 2F, _Band.HeightF);
            _Label.Font = new Font("Microsoft JhengHei UI", 12F, FontStyle.Bold);
            _Label.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            _Label.Text = pCaption;

            _Band.Controls.Add(_Picture);
            _Band.Controls.Add(_Label);
            // Labels print in the order added, as sub bands under the zero-height Detail band.
            this.Detail.SubBands.Add(_Band);
        }

        public static void ShowTableQRCode(long pFloorAutoID, List<long> pTables, bool pHideColumn)
        {
            List<KeyValuePair<string, string>> _List = PlayReceiptQRCode.GetTableCodeList(pFloorAutoID, pTables, pHideColumn);
            // With no codes no report is built and nothing is printed.
            if (_List.Count == 0)
                return;

            PlayReceiptQRCodeLabel _Report = new PlayReceiptQRCodeLabel();
            _Report.Name = "枱號 QR Code Label";
            _Report.PrinterName = Common.GetRegisterValue("Printer", "generalprinter", "");
            foreach (KeyValuePair<string, string> _Item in _List)
            {
                _Report.AddLabel(_Item.Key, _Item.Value);
            }

            PlayReceipt.PrintReport(_Report, true);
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

        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            // 
            // PlayReceiptQRCodeLabel
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail});
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this.Margins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
            this.PageHeight = 118;
            this.PageWidth = 197;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ShowPrintMarginsWarning = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
