using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraReports.UI;
using IxraFen.Database;

namespace rental.Report
{
    /// <summary>
    /// 借用書: the hall rental contract of a floor-plan table (a Flat row with flat_flr_auto_id),
    /// with the borrower, the place, the term, the deposit and rent schedule of FloorPlanExpense,
    /// and the payment details, terms and signature texts of the contract_* settings.
    /// </summary>
    public partial class FlatContractReport : XtraReport
    {
        public FlatContractReport()
        {
            InitializeComponent();
            // Company and contract settings are read once here, so a changed setting shows only on
            // a report built afterwards.
            LoadCompanyInfo();
        }

        public void LoadCompanyInfo()
        {
            aCompanyName.Text = Common.GetSetting("comp_name", "DEMO Company");

            List<string> _Items = new List<string>();
            // Line breaks in the stored address are flattened so it prints on one line. Only
            // "\r\n" pairs are replaced, not a lone "\n".
            string _Address = Common.GetSetting("comp_address", "").Replace("\r\n", " ");
            if (!string.IsNullOrEmpty(_Address)) _Items.Add(_Address);
            string _Tel = Common.GetSetting("comp_tel", "");
            if (!string.IsNullOrEmpty(_Tel)) _Items.Add("Tel: " + _Tel);
            string _Fax = Common.GetSetting("comp_fax", "");
            if (!string.IsNullOrEmpty(_Fax)) _Items.Add("Fax: " + _Fax);
            // Blank settings are dropped so no bare "Tel: " or "Fax: " is printed. The remaining
            // parts are joined by two spaces.
            aCompanyAddress.Text = string.Join("  ", _Items.ToArray());

            aPayment1.Text = GetPaymentText(Common.GetSetting("contract_payable1", ""), Common.GetSetting("contract_bank1", ""), Common.GetSetting("contract_account1", ""));
            aPayment2.Text = GetPaymentText(Common.GetSetting("contract_payable2", ""), Common.GetSetting("contract_bank2", ""), Common.GetSetting("contract_account2", ""));
            aContractRemark.Text = Common.GetSetting("contract_remark", "");
            aLeftFooter.Text = Common.GetSetting("contract_leftfooter", "");
            aRightFooter.Text = Common.GetSetting("contract_rightfooter", "");
            aFooterNote.Text = Common.GetSetting("contract_footernote", "");
        }

        /// <summary>
        /// "抬頭: ...   銀行: ...   戶口: ..." with blank parts left out; "" when all are blank.
        /// </summary>
        private static string GetPaymentText(string pPayable, string pBank, string pAccount)
        {
            List<string> _Items = new List<string>();
            if (!string.IsNullOrEmpty(pPayable)) _Items.Add("抬頭: " + pPayable);
            if (!string.IsNullOrEmpty(pBank)) _Items.Add("銀行: " + pBank);
            if (!string.IsNullOrEmpty(pAccount)) _Items.Add("戶口: " + pAccount);
            return string.Join("   ", _Items.ToArray());
        }

        /// <summary>
        /// Fills the contract of pFlatAutoID and its schedule, deposit first, then the rent periods
        /// by date. Returns the contract number, or "" when the contract is not found, in which
        /// case the report stays empty.
        /// </summary>
        public string LoadContract(long pFlatAutoID)
        {
            string result = "";

            CommandInfo _Command = new CommandInfo(@"select Flat.*
                                                    , FloorPlan.flr_caption, FloorPlan.flr_floor, FloorPlan.flr_block, FloorPlan.flr_address
                                                    , Building.blg_name, ContractType.cot_name
                                                    , Customer.cus_name, Customer.cus_hkid, Customer.cus_tel, Customer.cus_address
                                                    from [Flat]
                                                    left join [FloorPlan] on FloorPlan._auto_id = Flat.flat_flr_auto_id
                                                    left join [Building] on Building._auto_id = FloorPlan.flr_blg_auto_id
                                                    left join [ContractType] on ContractType._auto_id = Flat.flat_cot_auto_id
                                                    left join [Customer] on Customer._auto_id = Flat.flat_cus_auto_id
                                                    where Flat._auto_id = @1", IxraFen.Database.CommandType.DataTable, false);
            _Command.AddParameter("@1", DbType.Int64, pFlatAutoID);
            Common.DBController.Execute(_Command);
            DataTable _Flat = _Command.ResultDataTable;

            aMainDataTable.Rows.Clear();
            // Schedule rows are cleared before the lookup check, so a contract that is not found
            // prints no rows, while the header labels keep whatever text they already had.
            if (_Flat == null || _Flat.Rows.Count == 0) return result;

            DataRow _Row = _Flat.Rows[0];
            result = _Row["flat_contract"].ToString();

            aContract.Text = result;
            // A null contract date prints blank instead of failing the conversion.
            aDate.Text = _Row.IsNull("flat_date") ? "" : Convert.ToDateTime(_Row["flat_date"]).ToString(Common.DateFormat);
            aRef.Text = _Row["flat_ref"].ToString();

            aCustomerName.Text = _Row["cus_name"].ToString();
            aCustomerID.Text = _Row["cus_hkid"].ToString();
            aCustomerTel.Text = _Row["cus_tel"].ToString();
            aCustomerAddress.Text = _Row["cus_address"].ToString().Replace("\r\n", " ");

            aBuilding.Text = _Row["blg_name"].ToString();
            aFloorPlan.Text = _Row["flr_caption"].ToString();
            // Trim drops the joining space when floor or block is blank, so floor "3" with no
            // block gives "3".
            aFloor.Text = string.Format("{0} {1}", _Row["flr_floor"], _Row["flr_block"]).Trim();
            aCode.Text = _Row["flat_code"].ToString();
            aAddress.Text = _Row["flr_address"].ToString().Replace("\r\n", " ");

            // Both term dates are converted with no null check, so a contract must have a start
            // and an end date set.
            aPeriod.Text = string.Format("{0} - {1}", Convert.ToDateTime(_Row["flat_startdate"]).ToString(Common.DateFormat), Convert.ToDateTime(_Row["flat_enddate"]).ToString(Common.DateFormat));
            aPaidType.Text = _Row.IsNull("flat_paidtype") ? "" : Common.GetPaidTypeCaption((PaidType)Convert.ToInt32(_Row["flat_paidtype"]));
            // A null rent or deposit prints as 0.00. "n2" gives two decimals with group
            // separators, so 12345.5 prints as 12,345.50 under an English culture.
            aRent.Text = Convert.ToDecimal(memdb.main.GetValue(_Row, "flat_rental_size1", 0)).ToString("n2");
            aDeposit.Text = Convert.ToDecimal(memdb.main.GetValue(_Row, "flat_manage_size1", 0)).ToString("n2");
            aContractType.Text = _Row["cot_name"].ToString();
            aRemark.Text = _Row["flat_remark"].ToString().Replace("\r\n", " ");

            // The schedule prints in this sort order, flx_type descending and then start date,
            // because rows are added to the table as read and never re-sorted.
            _Command = new CommandInfo(@"select * from [FloorPlanExpense]
                                        where flx_flat_auto_id = @1
                                        order by flx_type desc, flx_datetime", IxraFen.Database.CommandType.DataTable, false);
            _Command.AddParameter("@1", DbType.Int64, pFlatAutoID);
            Common.DBController.Execute(_Command);

            foreach (DataRow _Expense in _Command.ResultDataTable.Rows)
            {
                DataRow _NewRow = aMainDataTable.NewRow();
                // Every type other than Deposit is shown as rent, including a missing type read as
                // 0.
                _NewRow["type_name"] = Convert.ToInt32(memdb.main.GetValue(_Expense, "flx_type", 0)) == (int)ContractExpenseType.Deposit ? "按金" : "租金";
                _NewRow["start_date"] = _Expense["flx_datetime"];
                _NewRow["end_date"] = _Expense["flx_enddatetime"];
                _NewRow["amount"] = _Expense["flx_price"];
                // An expense row linked to an invoice has been paid.
                _NewRow["status"] = Convert.ToInt64(memdb.main.GetValue(_Expense, "flx_inv_auto_id", -1)) > -1 ? "已繳" : "未繳";
                aMainDataTable.Rows.Add(_NewRow);
            }

            return result;
        }

        public static void ShowReport(long pFlatAutoID)
        {
            string failreason = "";

            FlatContractReport rpt = ReportViewer.OpenReport(new FlatContractReport(), ref failreason) as FlatContractReport;
            rpt.PrinterName = Common.GetRegisterValue("Printer", "reportprinter", "");
            rpt.Name = "借用書";

            // The contract number is appended to the report name, or just " - " when the
            // contract is not found.
            rpt.Name = rpt.Name + " - " + rpt.LoadContract(pFlatAutoID);

            using (ReportViewer viewer = new ReportViewer())
            {
                viewer.ShowReport(rpt, rpt.Name, true, failreason);
            }
        }
    }
}
