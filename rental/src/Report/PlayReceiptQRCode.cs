using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.Data;

namespace rental.Report
{
    /// <summary>
    /// QR codes of the floor plan: the customer's entry ticket (入場紙) on the receipt printer, and
    /// a sheet of table QR codes on the report printer. The codes read "C:{customer id}" for a
    /// customer and "T:{floor id}:{table key}[.{seat}]" for a table or one of its seats.
    /// </summary>
    public partial class PlayReceiptQRCode : XtraReport
    {
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private XRLabel aCompanyName;
        private XRLabel aTitle;
        private XRLabel aCaption;
        private XRPictureBox aQRCode;
        private XRLabel aDate;
        private XRLabel aFooter;

        private System.ComponentModel.IContainer components = null;

        public PlayReceiptQRCode()
        {
            InitializeComponent();
            this.aCompanyName.Text = Common.GetSetting("print_companyname", "DEMO");
            // An empty footer can shrink away, as aFooter has CanShrink.
            this.aFooter.Text = Common.GetSetting("qrcode_footer", "");
        }

        public static string GetCustomerCode(long pCustomerAutoID)
        {
            // Customer 5 gives "C:5".
            return string.Format("C:{0}", pCustomerAutoID);
        }

        public static string GetTableCode(long pFloorAutoID, string pSectionKey, string pSeat)
        {
            // A null or empty seat gives a table code: floor 3, key "A1" gives "T:3:A1", and seat
            // "2" gives "T:3:A1.2".
            if (string.IsNullOrEmpty(pSeat))
                return string.Format("T:{0}:{1}", pFloorAutoID, pSectionKey);
            return string.Format("T:{0}:{1}.{2}", pFloorAutoID, pSectionKey, pSeat);
        }

        /// <summary>
        /// Caption and code of every QR of the chosen tables (FloorPlanSection ids), in table key
        /// order: one per seat of the table's column list, or one per table with pHideColumn
        /// (不列印格號).
        /// </summary>
        public static List<KeyValuePair<string, string>> GetTableCodeList(long pFloorAutoID, List<long> pTables, bool pHideColumn)
        {
            List<KeyValuePair<string, string>> _Result = new List<KeyValuePair<string, string>>();
            // Returning here also keeps the query from being built with an empty "in ()" list.
            if (pTables == null || pTables.Count == 0)
                return _Result;

            // One parameter per id ("@t0", "@t1" and so on) keeps the ids out of the SQL text. The
            // floor condition drops ids of other floors, and a repeated id still yields its table
            // only once.
            IxraFen.Database.CommandInfo _CI = new IxraFen.Database.CommandInfo(string.Format("select * from FloorPlanSection where fls_flr_auto_id = @floor and _auto_id in ({0}) order by fls_key",
                string.Join(",", pTables.Select((_ID, _Index) => "@t" + _Index).ToArray())), IxraFen.Database.CommandType.DataTable);
            _CI.AddParameter("@floor", DbType.Int64, pFloorAutoID);
            for (int i = 0; i < pTables.Count; i++) _CI.AddParameter("@t" + i, DbType.Int64, pTables[i]);
            Common.DBController.Execute(_CI);
            DataTable _Sections = _CI.ResultDataTable;

            foreach (DataRow _Row in _Sections.Rows)
            {
                string _Key = _Row["fls_key"].ToString();
                string _Caption = _Row["fls_caption"].ToString();
                // A table without a caption is labelled by its key.
                if (string.IsNullOrEmpty(_Caption)) _Caption = _Key;

                // The column list is split on commas, trimmed and blanks dropped: " 1, 2,,3" gives
                // 1, 2 and 3. A null column reads as empty and gives no seats.
                List<string> _Seats = (from _Item in _Row["fls_basecolumn"].ToString().Split(',')
                                       where !string.IsNullOrEmpty(_Item.Trim())
                                       select _Item.Trim()).ToList();

                // A table with no seats gets one table code even when pHideColumn is false.
                if (pHideColumn || _Seats.Count == 0)
                {
                    _Result.Add(new KeyValuePair<string, string>(_Caption, GetTableCode(pFloorAutoID, _Key, "")));
                }
                else
                {
                    foreach (string _Seat in _Seats)
                    {
                        // Caption "A1" with seat "2" reads "A1 - 2".
                        _Result.Add(new KeyValuePair<string, string>(string.Format("{0} - {1}", _Caption, _Seat), GetTableCode(pFloorAutoID, _Key, _Seat)));
                    }
                }
            }
            return _Result;
        }

        /// <summary>
        /// The customer's entry ticket, printed on the receipt printer.
        /// </summary>
        public static void ShowCustomerQRCode(long pCustomerAutoID)
        {
            PlayReceiptQRCode _Report = new PlayReceiptQRCode();
            _Report.Name = "入場紙";
            _Report.PrinterName = Common.GetRegisterValue("Printer", "generalprinter", "");
            _Report.aTitle.Text = "入場紙";
            _Report.aCaption.Text = rental.FloorPlan.FlatCanvas.GetCustomerName(pCustomerAutoID, false);
            _Report.aQRCode.Image = rental.QRCode.QRCode.GetImage(GetCustomerCode(pCustomerAutoID), new Size(200, 200));
            _Report.aDate.Text = Common.DBController.GetSystemDateTime().ToString("yyyy/MM/dd HH:mm");

            // The ticket is always printed, never previewed.
            PlayReceipt.PrintReport(_Report, true);
        }

        /// <summary>
        /// A sheet of the tables' QR codes, three to a row, on the report printer.
        /// </summary>
        public static void ShowTableQRCode(long pFloorAutoID, List<long> pTables, bool pHideColumn)
        {
            List<KeyValuePair<string, string>> _List = GetTableCodeList(pFloorAutoID, pTables, pHideColumn);
            // Nothing is printed, and nothing reported, when none of the chosen tables is found.
            if (_List.Count == 0)
                return;

            PlayReceiptQRCode _Report = new PlayReceiptQRCode();
            _Report.Name = "枱號 QR Code";
            _Report.PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");
            // A4 in hundredths of an inch (8.27 by 11.69). Margins of 40 leave 747, the width
            // given to the header labels.
            _Report.PageWidth = 827;
            _Report.PageHeight = 1169;
            _Report.PaperKind = System.Drawing.Printing.PaperKind.A4;
            _Report.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
            _Report.aTitle.Text = _Report.Name;
            _Report.aCompanyName.SizeF = new SizeF(747F, 30F);
            _Report.aTitle.SizeF = new SizeF(747F, 25F);

            // The ticket's own controls are not used on the sheet.
            _Report.Detail.Controls.Clear();
            // At zero height the Detail itself takes no space; its sub-bands carry the codes.
            _Report.Detail.HeightF = 0F;

            // One sub-band per row of three: seven codes give rows starting at 0, 3 and 6, the
            // last holding one code.
            for (int i = 0; i < _List.Count; i += 3)
            {
                SubBand _Band = new SubBand();
                _Band.HeightF = 280F;
                for (int j = i; j < Math.Min(i + 3, _List.Count); j++)
                {
                    // Columns start at 0, 249 and 498, filling 747. The 225-wide picture sits 12
                    // in, centred in its 249, and the label at 240, 30 tall, ends at 270 inside
                    // the 280 band.
                    float _Left = (j - i) * 249F;
                    XRPictureBox _Picture = new XRPictureBox();
                    _Picture.LocationFloat = new DevExpress.Utils.PointFloat(_Left + 12F, 10F);
                    _Picture.SizeF = new SizeF(225F, 225F);
                    // The code is rendered at 300 pixels and scaled into the 225 box.
                    _Picture.Image = rental.QRCode.QRCode.GetImage(_List[j].Value, new Size(300, 300));

                    XRLabel _Label = new XRLabel();
                    _Label.LocationFloat = new DevExpress.Utils.PointFloat(_Left, 240F);
                    _Label.SizeF = new SizeF(249F, 30F);
                    _Label.Font = new Font("Microsoft JhengHei UI", 14F, FontStyle.Bold);
                    _Label.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
                    _Label.Text = _List[j].Key;

                    _Band.Controls.Add(_Picture);
                    _Band.Controls.Add(_Label);
                }
                _Report.Detail.SubBands.Add(_Band);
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

        /// <summary>
        /// The ticket is 315 wide with margins of 10, leaving 295 for every control. The 200-wide
        /// QR code at 47 sits near the centre.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.aCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.aQRCode = new DevExpress.XtraReports.UI.XRPictureBox();
            this.aDate = new DevExpress.XtraReports.UI.XRLabel();
            this.aFooter = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.aCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.aTitle = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.aCaption,
            this.aQRCode,
            this.aDate,
            this.aFooter});
            this.Detail.HeightF = 330F;
            this.Detail.Name = "Detail";
            // 
            // aCaption
            // 
            this.aCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14F, System.Drawing.FontStyle.Bold);
            this.aCaption.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.aCaption.Name = "aCaption";
            this.aCaption.SizeF = new System.Drawing.SizeF(295F, 30F);
            this.aCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // aQRCode
            // 
            this.aQRCode.LocationFloat = new DevExpress.Utils.PointFloat(47F, 35F);
            this.aQRCode.Name = "aQRCode";
            this.aQRCode.SizeF = new System.Drawing.SizeF(200F, 200F);
            // 
            // aDate
            // 
            this.aDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 240F);
            this.aDate.Name = "aDate";
            this.aDate.SizeF = new System.Drawing.SizeF(295F, 22F);
            this.aDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // aFooter
            // 
            this.aFooter.CanShrink = true;
            this.aFooter.LocationFloat = new DevExpress.Utils.PointFloat(0F, 265F);
            this.aFooter.Multiline = true;
            this.aFooter.Name = "aFooter";
            this.aFooter.SizeF = new System.Drawing.SizeF(295F, 60F);
            this.aFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.aCompanyName,
            this.aTitle});
            this.PageHeader.HeightF = 60F;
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
            // PlayReceiptQRCode
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader});
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this.Margins = new System.Drawing.Printing.Margins(10, 10, 10, 10);
            this.PageHeight = 450;
            this.PageWidth = 315;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ShowPrintMarginsWarning = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
