/*
 * Fills a debit-note report whose layout and single data table come from the designer half of this
 * class. The constructor puts company settings in the header. LoadFlat or LoadInvoice then query
 * the database, set the customer block through LoadCustomer, and append rows to aMainDataTable.
 * They also call LoadOwner, which overwrites the header with the flat owner's details and fills
 * the rich-text details from a template. Rows that carry ShowOnlyAmount are printed but left out
 * of the footer total, which sums only Amount; the two static print methods build, name and show
 * the report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing.Printing;
using System.Security.Cryptography;
using DevExpress.XtraReports.UI;

namespace rental.Report
{
    public partial class DebitNote : DevExpress.XtraReports.UI.XtraReport
    {
        public DebitNote()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the labels it writes are created there; these
            // settings stay in the header only when LoadOwner later finds no owner.
            LoadCompanyInfo();
        }

        public void LoadCompanyInfo()
        {
            // Each setting falls back to the given default, and the prefixes are added even when
            // the setting is empty, so an unset telephone prints as "Tel: " alone.
            aCompanyName.Text = Common.GetSetting("comp_name", "DEMO Company");
            aCompanyAddress.Text = Common.GetSetting("comp_address", "");
            aCompanyTel.Text = "Tel: " + Common.GetSetting("comp_tel", "");
            aCompanyFax.Text = "Fax: " + Common.GetSetting("comp_fax", "");
            aCompanyEmail.Text = "Email: " + Common.GetSetting("comp_email", "");
            aFooter.Text = Common.GetSetting("comp_dn_footer", "");
        }

        public void ResizeCompanyTel()
        {
        }

        /// <summary>
        /// Looks up the owner linked to the flat through Flat.flat_own_auto_id. With no matching
        /// row nothing changes, so the header keeps the company settings and aDetails keeps its
        /// designer text.
        /// </summary>
        public void LoadOwner(long pFlatAutoID)
        {
            DataTable vDataTable = Common.DBController.Fill(String.Format(@"select Owner.* 
                                                                        from [Flat] 
                                                                        inner join [Owner] on Owner._auto_id = Flat.flat_own_auto_id 
                                                                        where Flat._auto_id = {0}", pFlatAutoID));
            if (vDataTable.Rows.Count > 0)
            {
                // The owner's details replace the company header text set in the constructor, so a
                // found owner is what the printed header shows.
                this.aCompanyName.Text = vDataTable.Rows[0]["own_name"].ToString();
                this.aCompanyAddress.Text = vDataTable.Rows[0]["own_address"].ToString();
                this.aCompanyTel.Text = "Tel: " + vDataTable.Rows[0]["own_tel"].ToString();
                this.aCompanyFax.Text = "Fax: " + vDataTable.Rows[0]["own_fax"].ToString();
                this.aCompanyEmail.Text = "Email: " + vDataTable.Rows[0]["own_email"].ToString();
                this.LoadDetailsTemplate(vDataTable.Rows[0]);
            }
        }

        /// <summary>
        /// Replaces each brace token in the comp_dn_details setting with the matching owner column
        /// and shows the result as HTML in the details box under the total. Replace is
        /// case-sensitive and hits every occurrence; a database null becomes an empty string, and
        /// unknown tokens stay as written.
        /// </summary>
        public void LoadDetailsTemplate(DataRow pOwnerDataRow)
        {
            String vDetailsTemplate = Common.GetSetting("comp_dn_details", "");
            vDetailsTemplate = vDetailsTemplate.Replace("{name}", pOwnerDataRow["own_name"].ToString());
            vDetailsTemplate = vDetailsTemplate.Replace("{payable}", pOwnerDataRow["own_payable"].ToString());
            vDetailsTemplate = vDetailsTemplate.Replace("{tel}", pOwnerDataRow["own_tel"].ToString());
            vDetailsTemplate = vDetailsTemplate.Replace("{fax}", pOwnerDataRow["own_fax"].ToString());
            vDetailsTemplate = vDetailsTemplate.Replace("{email}", pOwnerDataRow["own_email"].ToString());
            vDetailsTemplate = vDetailsTemplate.Replace("{bank}", pOwnerDataRow["own_account"].ToString());
            vDetailsTemplate = vDetailsTemplate.Replace("{address}", pOwnerDataRow["own_address"].ToString());
            aDetails.Html = vDetailsTemplate;
        }

        /// <summary>
        /// Builds the note for one flat over a date range and returns the flat code of the last
        /// invoice found, or an empty string when the range holds no invoice.
        /// </summary>
        public String LoadFlat(long pFlatAutoID, DateTime pStartDate, DateTime pEndDate)
        {
            String vFlatCode = "";
            // Adding one day to the end date and using a strict less-than keeps the whole end day
            // inside the range, including times after midnight on that day.
            String vSql = String.Format(@"select Invoice.*
                                            , Flat.flat_code
                                            from [Invoice] 
                                            left join [Flat] on Flat._auto_id = Invoice.inv_flat_auto_id
                                            where Invoice.inv_flat_auto_id = {0}
                                            and inv_paydate >= '{1}' and inv_paydate < '{2}'
                                            order by inv_paydate",
                                           pFlatAutoID, pStartDate.ToString("yyyy/MM/dd"), pEndDate.AddDays(1).ToString("yyyy/MM/dd"));
            DataTable vDataTable = Common.DBController.Fill(vSql);
            // Passing -1 makes LoadCustomer take the flat's own customer, so the customer block is
            // filled even when no invoice matches.
            LoadCustomer(-1, pFlatAutoID);
            foreach (DataRow vDataRow in vDataTable.Rows)
            {
                vFlatCode = vDataRow["flat_code"].ToString();
                // Each invoice appends its expense lines and its receipt line to aMainDataTable,
                // and it resets the customer, owner and date labels again.
                LoadInvoice(Convert.ToInt64(vDataRow["_auto_id"]));
            }

            // Must come after the loop, because LoadInvoice sets this label to the server date.
            aOwnerDate.Text = pEndDate.ToString("dd, MMMM yyyy", Common.GetCulture());
            // Two empty rows print as a blank gap between the invoiced lines and the unpaid ones;
            // with every column null, the formatting rules hide the amount labels and the "- $"
            // label.
            if (vDataTable.Rows.Count > 0) AddRow(2);
            LoadUnpaid(pFlatAutoID, pStartDate, pEndDate);
            // Called here as well, so the owner header and details are filled even when no invoice
            // was found.
            LoadOwner(pFlatAutoID);
            return vFlatCode;
        }

        /// <summary>
        /// Appends one invoice's lines and returns its code. When the invoice does not exist it
        /// returns an empty string and changes no row or label.
        /// </summary>
        public String LoadInvoice(long pInvoiceAutoID)
        {
            String vInvoiceCode = "";
            String vSqlMaster = String.Format(@"select Invoice.*
                                                                            , Customer.cus_name, Customer.cus_tel, Customer.cus_fax, Customer.cus_email, Customer.cus_address
                                                                            from [Invoice] 
                                                                            left join [Customer] on Customer._auto_id = Invoice.inv_cus_auto_id
                                                                            where Invoice._auto_id = {0}",
                                              pInvoiceAutoID);
            DataTable vDataTableMaster = Common.DBController.Fill(vSqlMaster);
            if (vDataTableMaster.Rows.Count > 0)
            {
                LoadCustomer(Convert.ToInt64(vDataTableMaster.Rows[0]["inv_cus_auto_id"]), Convert.ToInt64(vDataTableMaster.Rows[0]["inv_flat_auto_id"]));
                LoadOwner(Convert.ToInt64(vDataTableMaster.Rows[0]["inv_flat_auto_id"]));
                vInvoiceCode = vDataTableMaster.Rows[0]["inv_code"].ToString();
                DateTime vPayDate;
                // The time part is dropped so that only the day prints.
                DateTime vServerDate = Common.DBController.GetSystemDateTime().Date;
                aOwnerDate.Text = vServerDate.ToString("dd, MMMM yyyy", Common.GetCulture());


                String vSqlDetail = String.Format(@"select FlatExpense.*
                                                                            , Account.acc_display
                                                                            from [FlatExpense] 
                                                                            left join [Account] on Account._auto_id = FlatExpense.exp_acc_auto_id
                                                                            where FlatExpense.exp_inv_auto_id = {0}
                                                                            order by exp_date",
                                                  pInvoiceAutoID);
                DataTable vDataTableDetail = Common.DBController.Fill(vSqlDetail);
                foreach (DataRow vDataRow in vDataTableDetail.Rows)
                {
                    // The text comes from the account's display template filled with the expense
                    // date. With no display text the expense remark is used; with a display text
                    // but a non-date exp_date, remark1 stays null.
                    DataRow vNewRow = aMainDataTable.NewRow();
                    String vDisplay = vDataRow["acc_display"].ToString();
                    if (String.IsNullOrEmpty(vDisplay))
                        vNewRow["remark1"] = vDataRow["exp_remark"];
                    else
                    {
                        if (vDataRow["exp_date"] is DateTime)
                        {
                            DateTime vDateTime = Convert.ToDateTime(vDataRow["exp_date"]);
                            vNewRow["remark1"] = Common.FormatDisplay(vDisplay, vDateTime);
                        }
                    }
                    // Invoiced amounts go to ShowOnlyAmount, so they print in regular weight and
                    // are not added to the footer total. The lowercase column names still match,
                    // because DataRow lookup by name falls back to a case-insensitive match.
                    vNewRow["showonlyamount"] = vDataRow["exp_amount"];
                    aMainDataTable.Rows.Add(vNewRow);
                }


                // A null paydate becomes an empty string, fails TryParse and adds no receipt line.
                // Otherwise a row holding only Remark2 prints the bold italic thank-you text with
                // both amount labels hidden.
                if (DateTime.TryParse(vDataTableMaster.Rows[0]["inv_paydate"].ToString(), out vPayDate))
                {
                    DataRow vNewRow = aMainDataTable.NewRow();
                    String vPayDateStr = String.Format("Received on {0}, thank you!", vPayDate.ToString("dd/MM/yyyy"));
                    vNewRow["remark2"] = vPayDateStr;
                    aMainDataTable.Rows.Add(vNewRow);
                }
            }
            return vInvoiceCode;
        }

        /// <summary>
        /// Each added row has every column null; a count of zero or less adds nothing.
        /// </summary>
        public void AddRow(int pCount)
        {
            for (int i = 0; i < pCount; i++)
            {
                DataRow vNewRow = aMainDataTable.NewRow();
                aMainDataTable.Rows.Add(vNewRow);
            }
        }

        /// <summary>
        /// Adds the flat's expenses that carry no invoice, using the same whole-end-day range as
        /// LoadFlat.
        /// </summary>
        public void LoadUnpaid(long pFlatAutoID, DateTime pStartDate, DateTime pEndDate)
        {
            String vSqlDetail = String.Format(@"select FlatExpense.*
                                                                            , Account.acc_display
                                                                            from [FlatExpense] 
                                                                            left join [Account] on Account._auto_id = FlatExpense.exp_acc_auto_id
                                                                            where FlatExpense.exp_inv_auto_id <= 0
                                                                            and exp_date >= '{0}' and exp_date < '{1}'
                                                                            and exp_flat_auto_id = {2}
                                                                            order by exp_date",
                                              pStartDate.ToString("yyyy/MM/dd"), pEndDate.AddDays(1).ToString("yyyy/MM/dd"), pFlatAutoID);
            DataTable vDataTableDetail = Common.DBController.Fill(vSqlDetail);
            foreach (DataRow vDataRow in vDataTableDetail.Rows)
            {
                DataRow vNewRow = aMainDataTable.NewRow();
                String vDisplay = vDataRow["acc_display"].ToString();
                if (String.IsNullOrEmpty(vDisplay))
                    vNewRow["remark1"] = vDataRow["exp_remark"];
                else
                {
                    if (vDataRow["exp_date"] is DateTime)
                    {
                        DateTime vDateTime = Convert.ToDateTime(vDataRow["exp_date"]);
                        vNewRow["remark1"] = Common.FormatDisplay(vDisplay, vDateTime);
                    }
                }
                // Unpaid amounts go to Amount, so they print bold through aBoldIfAmount and are
                // summed in the footer. For example, lines of 100.00 and 50.50 give a total of
                // 150.50, while ShowOnlyAmount lines add nothing.
                vNewRow["amount"] = vDataRow["exp_amount"];
                aMainDataTable.Rows.Add(vNewRow);
            }
        }

        /// <summary>
        /// Fills the customer block from a customer id, or from the flat's customer when the id is
        /// -1. When no customer row is found, the name, address and tel labels keep their earlier
        /// text.
        /// </summary>
        public void LoadCustomer(long pCustomerAutoID, long pFlatAutoID)
        {
            DataTable vDataTableFlat = Common.DBController.Fill(String.Format(@"select * from [Flat] where _auto_id = {0}", pFlatAutoID));
            if (pCustomerAutoID == -1)
            {
                if (vDataTableFlat.Rows.Count > 0)
                    pCustomerAutoID = Convert.ToInt64(vDataTableFlat.Rows[0]["flat_cus_auto_id"]);
            }

            DataTable vDataTableCustomer = Common.DBController.Fill(String.Format(@"select * from [Customer] where _auto_id = {0}", pCustomerAutoID));
            if (vDataTableCustomer.Rows.Count > 0)
            {
                aOwnerName.Text = vDataTableCustomer.Rows[0]["cus_name"].ToString();
                aOwnerAddress.Text = vDataTableCustomer.Rows[0]["cus_address"].ToString();
                String vInfo = "";
                List<String> vTelAndFax = new List<string>();
                // Only non-empty numbers are listed: a tel of 123 with an empty fax gives "Tel:
                // 123", both give "Tel: 123 / Fax: 456", and neither gives an empty label.
                if (!String.IsNullOrEmpty(vDataTableCustomer.Rows[0]["cus_tel"].ToString()))
                {
                    vTelAndFax.Add(String.Format("Tel: {0}", vDataTableCustomer.Rows[0]["cus_tel"].ToString()));
                }
                if (!String.IsNullOrEmpty(vDataTableCustomer.Rows[0]["cus_fax"].ToString()))
                {
                    vTelAndFax.Add(String.Format("Fax: {0}", vDataTableCustomer.Rows[0]["cus_fax"].ToString()));
                }
                if (vTelAndFax.Count > 0)
                    vInfo = String.Join(" / ", vTelAndFax.ToArray());
                aOwnerTel.Text = vInfo;
                aOwnerAddress.Text = vDataTableCustomer.Rows[0]["cus_address"].ToString();
            }

            if (vDataTableFlat.Rows.Count > 0)
            {
                aOwnerFullAddress.Text = vDataTableFlat.Rows[0]["flat_fulladdress"].ToString();
            }

            // With no full address on the flat, the customer's address is used on a single line,
            // with its CRLF breaks turned into spaces.
            if (String.IsNullOrEmpty(aOwnerFullAddress.Text))
            {
                aOwnerFullAddress.Text = aOwnerAddress.Text.Replace("\r\n", " ");
            }
        }





        /// <summary>
        /// Builds a note for a flat and date range and uses the printer name that
        /// Common.GetRegisterValue returns for Printer/reportprinter, empty by default. The
        /// pPreview flag and any error text from OpenReport are passed on to the viewer.
        /// </summary>
        public static void PrintReportByFlat(long pFlatAutoID, DateTime pStartDate, DateTime pEndDate, String pTitle, String pSubTitle, DataView pDataView, bool pPreview)
        {
            String vErrorText = "";
            var vReport = ReportViewer.OpenReport(new DebitNote(), ref vErrorText) as DebitNote;
            vReport.PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");
            vReport.Name = pTitle;
            // LoadFlat runs here, so all queries finish before the viewer is shown; with no
            // invoice in range, the name ends in " - ".
            vReport.Name = vReport.Name + " - " + vReport.LoadFlat(pFlatAutoID, pStartDate, pEndDate);
            using (ReportViewer vReportViewer = new ReportViewer())
                vReportViewer.ShowReport(vReport, pTitle, pPreview, vErrorText);
        }

        /// <summary>
        /// Follows the same flow as PrintReportByFlat for a single invoice; the name ends with the
        /// invoice code, or with just " - " when the invoice is missing.
        /// </summary>
        public static void PrintReport(long pInvoiceAutoID, String pTitle, String pSubTitle, DataView pDataView, bool pPreview)
        {
            String vErrorText = "";
            var vReport = ReportViewer.OpenReport(new DebitNote(), ref vErrorText) as DebitNote;
            vReport.PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");
            vReport.Name = pTitle;
            vReport.Name = vReport.Name + " - " + vReport.LoadInvoice(pInvoiceAutoID);
            using (ReportViewer vReportViewer = new ReportViewer())
                vReportViewer.ShowReport(vReport, pTitle, pPreview, vErrorText);
        }

        private void Receipt_BeforePrint(object sender, PrintEventArgs e)
        {
            this.ResizeCompanyTel();
        }



    }
}
