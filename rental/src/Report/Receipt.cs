/*
 * Builds a printable A4 receipt. The page header holds a letterhead and a tenant block, and each
 * detail row shows a remark and an amount from an in-memory table whose amounts a group footer
 * sums. The constructor lays out the controls and fills the letterhead from settings. LoadInvoice
 * or LoadFlat then query the database, append rows to aMainDataTable and overwrite the header
 * labels with customer, owner and date text. PrintReport and PrintReportByFlat each open a new
 * instance, load it, append the returned code to the report name and hand the report to a
 * ReportViewer. Rows are only appended, never cleared, so repeated load calls on one instance pile
 * up on the same receipt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using System.Data;

namespace rental.Report
{
    public partial class Receipt : XtraReport
    {
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private PageHeaderBand PageHeader;
        /// <summary>
        /// The aCompany* labels form the letterhead. The three *Caption labels are hidden in
        /// InitializeComponent, because the value labels carry their own "Tel: ", "Fax: " and
        /// "Email: " prefixes.
        /// </summary>
        private XRLabel aCompanyEmailCaption;
        private XRLabel aCompanyEmail;
        private XRLabel aCompanyFaxCaption;
        private XRLabel aCompanyFax;
        private XRLabel aCompanyTel;
        private XRLabel aCompanyTelCaption;
        private XRLabel aCompanyAddress;
        private XRLabel aCompanyName;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel2;
        private XRLine xrLine1;
        /// <summary>
        /// Despite the prefix, the aOwner* labels hold the customer or FlatRef tenant details and
        /// the receipt date. The flat owner's details go into the aCompany* labels.
        /// </summary>
        private XRLabel aOwnerTel;
        private XRLabel aOwnerAddress;
        private XRLabel aOwnerName;
        private XRLabel aOwnerDate;
        private XRLabel aOwnerFullAddress;
        private XRLine xrLine2;
        private XRLabel xrLabel6;
        private XRLabel xrLabel4;
        private XRLabel xrLabel7;
        private GroupFooterBand GroupFooter1;
        private XRLabel xrLabel8;
        private XRLabel aFooter;
        /// <summary>
        /// The report's data source. InitializeComponent adds aMainDataTable to it under the name
        /// Table1, which the report's DataMember selects.
        /// </summary>
        private DataSet aMainDataSet;
        /// <summary>
        /// Holds the rows the detail band prints. Remark1 and Amount are bound to the plain detail
        /// labels, Remark2 to the bold italic note label, and Amount also feeds the footer total.
        /// </summary>
        private DataTable aMainDataTable;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        /// <summary>
        /// Its condition IsNull([Amount]) hides the "- $" label on any row without an amount, which
        /// includes payment-note rows.
        /// </summary>
        private FormattingRule aHiddenFormat;
        private XRLabel xrLabel3;
        private XRLabel xrLabel1;
        private XRLabel xrLabel9;
        private XRLabel xrLabel10;
        private XRLabel xrLabel5;
        private XRLine xrLine3;
        private XRLabel xrLabel11;
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Receipt()
        {
            // Must run before LoadCompanyInfo, because it creates every band and label and
            // aMainDataTable, which the Load methods write to.
            InitializeComponent();
            LoadCompanyInfo();
        }

        /// <summary>
        /// Fills the letterhead from the settings, with defaults when a key is absent. LoadOwner
        /// overwrites these fields when the flat has an owner.
        /// </summary>
        public void LoadCompanyInfo()
        {
            this.aCompanyName.Text = Common.GetSetting("comp_name", "DEMO Company");
            this.aCompanyAddress.Text = Common.GetSetting("comp_address", "");
            this.aCompanyTel.Text = "Tel: " + Common.GetSetting("comp_tel", "");
            this.aCompanyFax.Text = "Fax: " + Common.GetSetting("comp_fax", "");
            this.aCompanyEmail.Text = "Email: " + Common.GetSetting("comp_email", "");
            this.aFooter.Text = Common.GetSetting("comp_rec_footer", "");
        }

        /// <summary>
        /// Runs from Receipt_BeforePrint each time the report is about to print.
        /// </summary>
        public void ResizeCompanyTel()
        {
        }

        /// <summary>
        /// Changes the letterhead only when the flat has an owner row. Otherwise the company
        /// details from the settings stay in place.
        /// </summary>
        public void LoadOwner(long pFlatAutoID)
        {
            // The inner join returns no row when the flat has no owner link or the linked owner
            // row is missing, so the letterhead keeps its settings text.
            DataTable owner = Common.DBController.Fill($"select Owner.* " +
                                                       $"from [Flat] " +
                                                       $"inner join [Owner] on Owner._auto_id = Flat.flat_own_auto_id " +
                                                       $"where Flat._auto_id = {pFlatAutoID}");

            if (owner.Rows.Count > 0)
            {
                // Only the first row is read. A null owner field converts to "", so it prints
                // blank, or as a bare "Tel: " on the prefixed lines.
                this.aCompanyName.Text = owner.Rows[0]["own_name"].ToString();
                this.aCompanyAddress.Text = owner.Rows[0]["own_address"].ToString();
                this.aCompanyTel.Text = "Tel: " + owner.Rows[0]["own_tel"].ToString();
                this.aCompanyFax.Text = "Fax: " + owner.Rows[0]["own_fax"].ToString();
                this.aCompanyEmail.Text = "Email: " + owner.Rows[0]["own_email"].ToString();
            }
        }

        /// <summary>
        /// Puts every invoice of the flat paid in the range on one receipt and returns a flat code
        /// for the report name. Unlike a single-invoice receipt, it is dated on the range's end
        /// date.
        /// </summary>
        public string LoadFlat(long pFlatAutoID, DateTime pStartDate, DateTime pEndDate)
        {
            string result = "";
            // The end bound is the day after pEndDate and is exclusive, so payments made at any
            // time on the end day are included. An end date of the 10th becomes "inv_paydate < the
            // 11th".
            string sql = $"select Invoice.* " +
                         $", Flat.flat_code " +
                         $"from [Invoice] " +
                         $"left join [Flat] on Flat._auto_id = Invoice.inv_flat_auto_id " +
                         $"where Invoice.inv_flat_auto_id = {pFlatAutoID} " +
                         $"and inv_paydate >= '{pStartDate.ToString("yyyy/MM/dd")}' and inv_paydate < '{pEndDate.AddDays(1).ToString("yyyy/MM/dd")}' " +
                         $"order by inv_paydate";
            // Invoices come ordered by pay date, so the receipt lists each invoice's expense rows
            // and payment note in that order.
            DataTable invoice = Common.DBController.Fill(sql);

            // Passing -1 makes LoadCustomer take the flat's current customer, so the header is
            // filled even when no invoice falls in the range; any invoice loaded below overwrites
            // it.
            LoadCustomer(-1, pFlatAutoID);

            // Each LoadInvoice appends its rows to aMainDataTable without clearing it, so all
            // invoices in the range are listed one after another and the footer total covers all
            // of them.
            foreach (DataRow item in invoice.Rows)
            {
                // The returned value is the flat code of the last invoice in the range, or "" when
                // no invoice matched.
                result = item["flat_code"].ToString();

                // Each call repeats the customer and owner lookups, so the tenant block ends with
                // the details from the last invoice in the range.
                LoadInvoice(Convert.ToInt64(item["_auto_id"]));
            }

            // This must follow the loop, because LoadInvoice sets the date to today's server date;
            // a range receipt is dated on its end date instead.
            aOwnerDate.Text = pEndDate.ToString("dd, MMMM yyyy", Common.GetCulture());

            // Called again after the loop so the letterhead shows the flat's owner even when the
            // range holds no invoice.
            LoadOwner(pFlatAutoID);

            return result;
        }

        /// <summary>
        /// Adds one row per expense of the invoice, followed by one payment-note row when a pay
        /// date is present. Returns the invoice code, or "" when the invoice is not found, in which
        /// case nothing is added.
        /// </summary>
        public string LoadInvoice(long pInvoiceAutoID)
        {
            // Stays "" when the invoice id matches nothing, and the caller then names the report
            // with a bare " - " suffix.
            string result = "";
            // One query brings the invoice together with its flat's flat_type, which picks the
            // tenant source, and its customer columns.
            DataTable invoice = Common.DBController.Fill($"select Invoice.* " +
                                                         $", Customer.cus_name, Customer.cus_tel, Customer.cus_fax, Customer.cus_email, Customer.cus_address " +
                                                         $", Flat.flat_type " +
                                                         $"from [Invoice] " +
                                                         $"left join [Customer] on Customer._auto_id = Invoice.inv_cus_auto_id " +
                                                         $"left join [Flat] on Flat._auto_id = Invoice.inv_flat_auto_id " +
                                                         $"where Invoice._auto_id = {pInvoiceAutoID}");

            if (invoice.Rows.Count > 0)
            {
                // Real-estate flats take the tenant's details from FlatRef. Other flats use the
                // customer linked to the invoice.
                if (Convert.ToInt32(invoice.Rows[0]["flat_type"]) == (int) FlatTypes.RealEstate)
                {
                    // FlatRef rows are found by the flat id, so the invoice's own customer id is
                    // not used on this path.
                    LoadRefCustomer(Convert.ToInt64(invoice.Rows[0]["inv_flat_auto_id"]));
                }
                else
                {
                    // A real customer id is passed here, so LoadCustomer takes the flat's current
                    // customer only when the stored id is -1.
                    LoadCustomer(Convert.ToInt64(invoice.Rows[0]["inv_cus_auto_id"]), Convert.ToInt64(invoice.Rows[0]["inv_flat_auto_id"]));
                }

                // LoadOwner writes only the aCompany* labels and the tenant lookups write only the
                // aOwner* labels, so the order of these two calls does not change the output.
                LoadOwner(Convert.ToInt64(invoice.Rows[0]["inv_flat_auto_id"]));

                result = invoice.Rows[0]["inv_code"].ToString();

                DateTime paydate;
                // A single receipt is dated on the server's current date, with the time dropped,
                // not on the pay date.
                DateTime dtm = Common.DBController.GetSystemDateTime().Date;
                // The date is formatted as a two-digit day, comma, full month name and four-digit
                // year, with month names taken from the culture Common.GetCulture returns.
                aOwnerDate.Text = dtm.ToString("dd, MMMM yyyy", Common.GetCulture());

                // Each expense of this invoice becomes one detail row, in exp_date order. The left
                // join to Account keeps expenses that have no account.
                DataTable expense = Common.DBController.Fill($"select FlatExpense.* " +
                                                             $", Account.acc_display " +
                                                             $"from [FlatExpense] " +
                                                             $"left join [Account] on Account._auto_id = FlatExpense.exp_acc_auto_id " +
                                                             $"where FlatExpense.exp_inv_auto_id = {pInvoiceAutoID} " +
                                                             $"order by exp_date");

                foreach (DataRow item in expense.Rows)
                {
                    // A new row starts with every column null. Remark2 is never set here, so the
                    // italic note label stays blank on expense rows.
                    DataRow dataRow = aMainDataTable.NewRow();

                    // A missing Account row gives a null acc_display, which converts to "" and
                    // selects the remark branch below.
                    string accountDisplay = item["acc_display"].ToString();
                    // With no account display text the expense's own remark is shown. When there
                    // is display text but exp_date is not a DateTime, Remark1 stays empty.
                    if (String.IsNullOrEmpty(accountDisplay)) dataRow["remark1"] = item["exp_remark"];
                    else
                    {
                        if (item["exp_date"] is DateTime)
                        {
                            DateTime expdate = Convert.ToDateTime(item["exp_date"]);

                            // Common.FormatDisplay builds the shown text from the account's
                            // display text and the expense date.
                            dataRow["remark1"] = Common.FormatDisplay(accountDisplay, expdate);
                        }
                    }
                    // Amount is a decimal column. An expense row with a null amount shows no
                    // figure, and the aHiddenFormat rule also hides its "- $" prefix.
                    dataRow["amount"] = item["exp_amount"];
                    // Adding the row to the bound table is what makes it print, and its Amount
                    // joins the footer total.
                    aMainDataTable.Rows.Add(dataRow);
                }

                // A null pay date turns into "" and fails to parse, so unpaid invoices get no note
                // row. The note row leaves Amount null, which keeps it out of the total and hides
                // its "- $".
                if (DateTime.TryParse(invoice.Rows[0]["inv_paydate"].ToString(), out paydate))
                {
                    DataRow dataRow = aMainDataTable.NewRow();
                    // The pay date is written as day/month/year digits, unlike the header date,
                    // which uses the month name.
                    string remark = string.Format("Received on {0}, thank you!", paydate.ToString("dd/MM/yyyy"));
                    dataRow["remark2"] = remark;
                    aMainDataTable.Rows.Add(dataRow);
                }
            }

            // Returns the invoice code, which both PrintReport and LoadFlat's loop ignore for row
            // building and use only for naming.
            return result;
        }

        /// <summary>
        /// Fills the tenant block from the first FlatRef row of the flat. It has no fax entry, so
        /// the Tel line is either "Tel: ..." or empty.
        /// </summary>
        public void LoadRefCustomer(long pFlatAutoID)
        {
            // With no FlatRef row for the flat, the tenant labels keep their designer or earlier
            // text.
            DataTable refCustomer = Common.DBController.Fill($"select * from [FlatRef] where ref_flat_auto_id = {pFlatAutoID}");

            if (refCustomer.Rows.Count > 0)
            {
                // ref_25 supplies the name and ref_28 the address; ref_27 supplies the phone
                // number used below.
                this.aOwnerName.Text = refCustomer.Rows[0]["ref_25"].ToString();
                this.aOwnerAddress.Text = refCustomer.Rows[0]["ref_28"].ToString();

                string third = "";
                List<string> thirds = new List<string>();
                if (!String.IsNullOrEmpty(refCustomer.Rows[0]["ref_27"].ToString()))
                {
                    thirds.Add(string.Format("Tel: {0}", refCustomer.Rows[0]["ref_27"].ToString()));
                }
                // With only the Tel entry possible, the join just yields "Tel: <number>".
                if (thirds.Count > 0) third = string.Join(" / ", thirds.ToArray());
                this.aOwnerTel.Text = third;

                this.aOwnerAddress.Text = refCustomer.Rows[0]["ref_28"].ToString();
                // There is no separate full address here, so the address is put on one line by
                // replacing CRLF line breaks with spaces.
                this.aOwnerFullAddress.Text = refCustomer.Rows[0]["ref_28"].ToString().Replace("\r\n", " ");
            }
        }

        /// <summary>
        /// A pCustomerAutoID of -1 means "use the flat's current customer". If the flat row is
        /// missing, the id stays -1 and the customer lookup finds nothing.
        /// </summary>
        public void LoadCustomer(long pCustomerAutoID, long pFlatAutoID)
        {
            // The flat row is read first because it supplies both the fallback customer id and the
            // full address.
            DataTable flat = Common.DBController.Fill($"select * from [Flat] where _auto_id = {pFlatAutoID}");

            if (pCustomerAutoID == -1)
            {
                if (flat.Rows.Count > 0) pCustomerAutoID = Convert.ToInt64(flat.Rows[0]["flat_cus_auto_id"]);
            }

            // When no customer matches, the name, address and Tel labels keep their previous text,
            // but the full-address logic below still runs.
            DataTable customer = Common.DBController.Fill($"select * from [Customer] where _auto_id = {pCustomerAutoID}");

            if (customer.Rows.Count > 0)
            {
                this.aOwnerName.Text = customer.Rows[0]["cus_name"].ToString();
                this.aOwnerAddress.Text = customer.Rows[0]["cus_address"].ToString();

                string third = "";
                List<string> thirds = new List<string>();

                if (!String.IsNullOrEmpty(customer.Rows[0]["cus_tel"].ToString()))
                {
                    thirds.Add(string.Format("Tel: {0}", customer.Rows[0]["cus_tel"].ToString()));
                }

                if (!String.IsNullOrEmpty(customer.Rows[0]["cus_fax"].ToString()))
                {
                    thirds.Add(string.Format("Fax: {0}", customer.Rows[0]["cus_fax"].ToString()));
                }

                // Tel and fax are joined with " / " and blanks are skipped, for example "Tel: 123
                // / Fax: 456". When both are blank the line is empty.
                if (thirds.Count > 0) third = string.Join(" / ", thirds.ToArray());
                this.aOwnerTel.Text = third;

                this.aOwnerAddress.Text = customer.Rows[0]["cus_address"].ToString();
            }

            if (flat.Rows.Count > 0)
            {
                // The flat's full address is used first.
                this.aOwnerFullAddress.Text = flat.Rows[0]["flat_fulladdress"].ToString();
            }

            // Falls back to the customer address on one line when the flat has no full address. If
            // neither is set, the label keeps its earlier text.
            if (String.IsNullOrEmpty(this.aOwnerFullAddress.Text))
            {
                // A multi-line customer address becomes one line, each CRLF turned into a space,
                // for example "Line A\r\nLine B" becomes "Line A Line B".
                this.aOwnerFullAddress.Text = this.aOwnerAddress.Text.Replace("\r\n", " ");
            }
        }

        /// <summary>
        /// Prints every invoice of the flat whose pay date lies in the inclusive range from
        /// pStartDate to pEndDate, all on one receipt.
        /// </summary>
        public static void PrintReportByFlat(long pFlatAutoID, DateTime pStartDate, DateTime pEndDate, string pTitle, string pSubTitle, DataView pDataView, bool pPreview)
        {
            // Passed by ref to OpenReport, which may set a message; ShowReport then receives it.
            string failreason = "";

            // OpenReport is given a new Receipt and returns the report to use, cast back to
            // Receipt so the Load methods can be called.
            Receipt rpt = ReportViewer.OpenReport(new Receipt(), ref failreason) as Receipt;
            // The target printer name comes from Common.GetRegisterValue and defaults to "".
            rpt.PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");
            rpt.Name = pTitle;

            // Loading happens before the viewer is created, so the report already has its rows and
            // header text when it is shown.
            string title = rpt.LoadFlat(pFlatAutoID, pStartDate, pEndDate);

            // The report name gets the flat code appended, or ends with " - " when no invoice
            // matched.
            rpt.Name = rpt.Name + " - " + title;

            // The viewer is disposed as soon as ShowReport returns.
            using (ReportViewer viewer = new ReportViewer())
            {
                viewer.ShowReport(rpt, pTitle, pPreview, failreason);
            }
        }

        /// <summary>
        /// Prints the receipt of one invoice, using the same flow as PrintReportByFlat. Because it
        /// loads through LoadInvoice, the receipt is dated on the server's current date.
        /// </summary>
        public static void PrintReport(long pInvoiceAutoID, string pTitle, string pSubTitle, DataView pDataView, bool pPreview)
        {
            string failreason = "";

            Receipt rpt = ReportViewer.OpenReport(new Receipt(), ref failreason) as Receipt;
            rpt.PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");
            rpt.Name = pTitle;

            // The returned invoice code names the report. Its rows, tenant and owner details are
            // already set on rpt at this point.
            string title = rpt.LoadInvoice(pInvoiceAutoID);

            // The invoice code is appended to the report name, or just " - " when the invoice is
            // not found.
            rpt.Name = rpt.Name + " - " + title;

            using (ReportViewer viewer = new ReportViewer())
            {
                viewer.ShowReport(rpt, pTitle, pPreview, failreason);
            }
        }

        /// <summary>
        /// Wired to BeforePrint at the end of InitializeComponent, so it runs on every print or
        /// preview of the report.
        /// </summary>
        private void Receipt_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ResizeCompanyTel();
        }

        /// <summary>
        /// 使われているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The base class handles the bands and
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.aMainDataTable = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.aHiddenFormat = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.aMainDataSet = new System.Data.DataSet();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel11,
            this.xrLabel9,
            this.xrLabel3,
            this.xrLabel1});
            this.Detail.HeightF = 23.33334F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel11
            // 
            this.xrLabel11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "Remark2")});
            this.xrLabel11.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(35.41667F, 0.333341F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(564.5833F, 23F);
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.StylePriority.UsePadding = false;
            this.xrLabel11.StylePriority.UseTextAlignment = false;
            this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // aMainDataTable
            // 
            this.aMainDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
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
            // xrLabel9
            // 
            this.xrLabel9.FormattingRules.Add(this.aHiddenFormat);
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
            // aHiddenFormat
            // 
            this.aHiddenFormat.Condition = "IsNull([Amount])";
            this.aHiddenFormat.Formatting.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.aHiddenFormat.Name = "aHiddenFormat";
            // 
            // xrLabel3
            // 
            this.xrLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "Amount", "{0:n2}")});
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(666.5833F, 0F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 10, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(110.4166F, 23F);
            this.xrLabel3.StylePriority.UsePadding = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.aMainDataTable, "Remark1")});
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(10.00006F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(530.2083F, 23F);
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "xrLabel1";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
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
            this.xrLabel2.Text = "Receipt";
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
            // xrLabel7
            // 
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(10.00006F, 31.58334F);
            this.xrLabel7.Multiline = true;
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(164.5833F, 23F);
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "Thank you!";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel10,
            this.xrLabel5,
            this.xrLabel8,
            this.xrLabel7,
            this.xrLine3});
            this.GroupFooter1.HeightF = 64.58334F;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // xrLabel10
            // 
            this.xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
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
            xrSummary2.FormatString = "{0:n2}";
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.xrLabel5.Summary = xrSummary2;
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
            // aMainDataSet
            // 
            this.aMainDataSet.DataSetName = "NewDataSet";
            this.aMainDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.aMainDataTable});
            // 
            // Receipt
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
            this.aHiddenFormat});
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 30, 30);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.Version = "14.2";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Receipt_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
