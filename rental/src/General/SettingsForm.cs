using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// 其他設定: the settings that SystemSetupForm.OnSetup loads into these fields and saves back
    /// (Settings table, registry and AccountGroup), one tab page per kind. The 選擇設定 page edits
    /// the choice lists (Listings) directly, so it needs no save.
    /// </summary>
    public partial class SettingsForm : Form
    {
        #region Private attributes
        /// <summary>
        /// This starts false, so changes count as edits until the caller sets Loading before
        /// filling the fields.
        /// </summary>
        private bool _Loading = false;
        /// <summary>
        /// This flag is only ever set to true here. Once set, it stays true for the life of the
        /// form.
        /// </summary>
        private bool _ChangeCOA = false;

        /// <summary>
        /// The numbers as loaded, by series (1-3 invoices, "contract", "customer"), so
        /// GetChangeNextNumber can tell whether any was edited.
        /// </summary>
        private Dictionary<string, string> _LoadedNumber = new Dictionary<string, string>();
        #endregion

        public SettingsForm()
        {
            InitializeComponent();

            // Invoice series 1 to 3 take their caption and prefix from Common, in the same order
            // GetNumberControl maps them.
            aInvoiceNumber1.Caption = Common.GetGroupCaption(1) + ":";
            aInvoiceNumber1.Prefix = Common.GetGroupPrefix(1);
            aInvoiceNumber2.Caption = Common.GetGroupCaption(2) + ":";
            aInvoiceNumber2.Prefix = Common.GetGroupPrefix(2);
            aInvoiceNumber3.Caption = Common.GetGroupCaption(3) + ":";
            aInvoiceNumber3.Prefix = Common.GetGroupPrefix(3);
            aContractNumber.Caption = "合約:";
            aContractNumber.Prefix = "CO";
            aCustomerNumber.Caption = "客戶:";
            aCustomerNumber.Prefix = "CU";

            LoadPrinter(aGeneralPrinter);
            LoadPrinter(aReportPrinter);

            // A blank first row (-1) stands for "no account"; each combo gets its own view so
            // picking in one does not move the others.
            DataTable _COA = GetComboTable("select _auto_id, coa_code as code, coa_name as name from ChartOfAccount order by coa_code");
            // These twelve combos all list the chart of accounts from one shared table, each
            // through its own view.
            foreach (ComboBox _Combo in new ComboBox[] { aCOAMortgage, aCOAMortgageInterest, aCOALand, aCOARate, aCOAFee, aCOAInsurance, aCOAWater, aCOAElectric, aCOAProfitLoss, aCOARetainedProfitLoss, aReportSumCOAOthers, aReportSumCOAMaintenance })
            {
                SetComboSource(_Combo, _COA);
            }
            DataTable _Account = GetComboTable("select _auto_id, acc_code as code, acc_name as name from Account order by acc_code");
            // The six account combos share a second table, with a blank row of its own.
            foreach (ComboBox _Combo in new ComboBox[] { aDailyAccount, aMonthlyAccount, aYearlyAccount, aDailyAccountDeposit, aMonthlyAccountDeposit, aYearlyAccountDeposit })
            {
                SetComboSource(_Combo, _Account);
            }
        }

        #region Private methods
        private void LoadPrinter(ComboBox pCombo)
        {
            // The list holds the printers installed on this machine when the form is built. The
            // printer properties set Text, so a saved name is not checked against this list.
            foreach (string _Printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                pCombo.Items.Add(_Printer);
            }
        }

        private DataTable GetComboTable(string pSql)
        {
            DataTable _Table = Common.DBController.Fill(pSql);
            DataRow _Row = _Table.NewRow();
            // The blank row's code and name are left empty.
            _Row["_auto_id"] = -1L;
            // The blank row goes in at index 0 after the fill, so it tops the list whatever the
            // query's order by gives.
            _Table.Rows.InsertAt(_Row, 0);
            // The expression reads the columns by the aliases code and name, so every query passed
            // in must select its columns under exactly those names. The column is added after the
            // blank row, and its value is computed for every row, including the blank one.
            _Table.Columns.Add("display", typeof(string), "code + ' ' + name");
            return _Table;
        }

        private void SetComboSource(ComboBox pCombo, DataTable pTable)
        {
            pCombo.DisplayMember = "display";
            pCombo.ValueMember = "_auto_id";
            // Each combo gets a new DataView over the shared table. The rows are common, but the
            // current position is not.
            pCombo.DataSource = new DataView(pTable);
        }

        private NextNumberControl GetNumberControl(int pGroup)
        {
            if (pGroup == 1) return aInvoiceNumber1;
            if (pGroup == 2) return aInvoiceNumber2;
            // Any group other than 1 or 2, including 0 or 4, falls to the third series.
            return aInvoiceNumber3;
        }

        private void OnCOAChanged(object sender, EventArgs e)
        {
            // Only the user's own edits count: the combos report picks made in the list
            // (SelectionChangeCommitted), and the date is ignored while loading.
            if (!_Loading) _ChangeCOA = true;
        }

        private void aOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void aCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void SettingsForm_KeyDown(object sender, KeyEventArgs e)
        {
            // F4 acts only while OK is shown, so after ShowCloseButtonOnly it does nothing. Escape
            // always cancels.
            if (e.KeyCode == Keys.F4 && aOk.Visible)
            {
                aOk.PerformClick();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                aCancel.PerformClick();
                e.Handled = true;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Set while the caller fills the fields; changes made then don't count as edits.
        /// </summary>
        public bool Loading
        {
            get { return _Loading; }
            set { _Loading = value; }
        }

        /// <summary>
        /// True once the user changed a ledger account or the system start date.
        /// </summary>
        public bool ChangeCOA
        {
            get { return _ChangeCOA; }
        }

        /// <summary>
        /// Rows key / caption / value, one per command; only value is edited.
        /// </summary>
        public DataGridView CommandDataGrid
        {
            get { return aCommandGrid; }
        }

        public void ShowCloseButtonOnly()
        {
            // This hides only OK. Cancel stays as the way to close, and F4 stops acting because
            // KeyDown checks that OK is visible.
            aOk.Visible = false;
        }

        /// <summary>
        /// Leaves only the 選擇設定 page and loads its lists.
        /// </summary>
        public void ShowListingOnly()
        {
            // The pages to drop are collected first because removing them from TabPages while
            // enumerating it would break the enumeration.
            List<TabPage> _Pages = new List<TabPage>();
            foreach (TabPage _Page in aMainTab.TabPages)
            {
                if (_Page != aListingPage) _Pages.Add(_Page);
            }
            foreach (TabPage _Page in _Pages)
            {
                aMainTab.TabPages.Remove(_Page);
            }

            aArea.Caption = "屋苑";
            aArea.Type = ListingType.Area;
            aArea.CheckSql = "select * from Building where blg_lst_auto_id = {0}";
            aSalesType.Caption = "銷售類別";
            aSalesType.Type = ListingType.SalesType;
            aSalesType.CheckSql = "select * from Flat where flat_lst_auto_id = {0}";
            aDepartment.Caption = "部門";
            aDepartment.Type = ListingType.Deparment;
            aDepartment.CheckSql = "select * from FlatContact where flc_depart_auto_id = {0}";
            aCustomerType.Caption = "客戶類別";
            aCustomerType.Type = ListingType.CustomerType;
            aCustomerType.CheckSql = "select * from [Customer] where cus_type = {0}";
            // Caption, type and check query are all set above, before LoadData runs for each list.
            foreach (Master.ListingCommand _List in new Master.ListingCommand[] { aArea, aSalesType, aDepartment, aCustomerType })
            {
                _List.LoadData();
            }
        }

        public void HideListingTabPage()
        {
            // This removes the 選擇設定 page, so its lists are neither shown nor loaded.
            aMainTab.TabPages.Remove(aListingPage);
        }

        /// <summary>
        /// pGroup 1 to 3 are the invoice series of Common.GetInvoiceCode.
        /// </summary>
        public void SetNextNumber(int pGroup, string pNumber)
        {
            // The control is looked up twice, so what is stored is what the same control reports.
            GetNumberControl(pGroup).Number = pNumber;
            // This stores the number read back from the control, not pNumber, so
            // GetChangeNextNumber compares like with like. If the control reformats what it is
            // given, an unedited number still reads as unchanged.
            _LoadedNumber[pGroup.ToString()] = GetNumberControl(pGroup).Number;
        }

        public string GetNextNumber(int pGroup)
        {
            return GetNumberControl(pGroup).Number;
        }

        public string ContractNextNumber
        {
            get { return aContractNumber.Number; }
            set
            {
                aContractNumber.Number = value;
                _LoadedNumber["contract"] = aContractNumber.Number;
            }
        }

        public string CustomerNextNumber
        {
            get { return aCustomerNumber.Number; }
            set
            {
                aCustomerNumber.Number = value;
                _LoadedNumber["customer"] = aCustomerNumber.Number;
            }
        }

        /// <summary>
        /// True when any of the five numbers differs from the one it was loaded with.
        /// </summary>
        public bool GetChangeNextNumber()
        {
            // Every series that has a setter recording into _LoadedNumber must also be listed
            // here, under the same key, or its edits go unnoticed.
            Dictionary<string, string> _Current = new Dictionary<string, string>();
            _Current["1"] = aInvoiceNumber1.Number;
            _Current["2"] = aInvoiceNumber2.Number;
            _Current["3"] = aInvoiceNumber3.Number;
            _Current["contract"] = aContractNumber.Number;
            _Current["customer"] = aCustomerNumber.Number;
            foreach (string _Key in _Current.Keys)
            {
                string _Loaded;
                // A series that was never loaded through its setter has no entry here, so it
                // counts as changed.
                if (!_LoadedNumber.TryGetValue(_Key, out _Loaded) || _Loaded != _Current[_Key])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// AccountGroup rows by _auto_id: code and account name.
        /// </summary>
        public void SetGroupData(Dictionary<long, Tuple<string, string>> pGroups)
        {
            DataTable _Table = new DataTable();
            _Table.Columns.Add("id", typeof(long));
            _Table.Columns.Add("code", typeof(string));
            _Table.Columns.Add("name", typeof(string));
            // Rows appear in the order the dictionary enumerates its keys.
            foreach (long _Key in pGroups.Keys)
            {
                _Table.Rows.Add(_Key, pGroups[_Key].Item1, pGroups[_Key].Item2);
            }
            aGroupGrid.DataSource = new DataView(_Table);
        }

        /// <summary>
        /// Empty when SetGroupData was never called.
        /// </summary>
        public Dictionary<long, Tuple<string, string>> GetGroupData()
        {
            Dictionary<long, Tuple<string, string>> _Result = new Dictionary<long, Tuple<string, string>>();
            // This commits the cell still being edited, so a value typed without leaving the cell
            // is included.
            aGroupGrid.EndEdit();
            DataView _View = aGroupGrid.DataSource as DataView;
            if (_View != null)
            {
                // This walks the table, not the view, so sorting the grid never drops or reorders
                // the rows returned. Each row goes back under its own id, so the keys match those
                // passed to SetGroupData.
                foreach (DataRow _Row in _View.Table.Rows)
                {
                    _Result[Convert.ToInt64(_Row["id"])] = new Tuple<string, string>(_Row["code"].ToString(), _Row["name"].ToString());
                }
            }
            return _Result;
        }
        #endregion

        #region Fields
        public string CompanyFullName
        {
            get { return aCompanyFullName.Text; }
            set { aCompanyFullName.Text = value; }
        }

        public string CompanyAddress
        {
            get { return aCompanyAddress.Text; }
            set { aCompanyAddress.Text = value; }
        }

        public string CompanyTel
        {
            get { return aCompanyTel.Text; }
            set { aCompanyTel.Text = value; }
        }

        public string CompanyFax
        {
            get { return aCompanyFax.Text; }
            set { aCompanyFax.Text = value; }
        }

        public string CompanyEmail
        {
            get { return aCompanyEmail.Text; }
            set { aCompanyEmail.Text = value; }
        }

        public string PrintCompanyName
        {
            get { return aPrintCompanyName.Text; }
            set { aPrintCompanyName.Text = value; }
        }

        public decimal YearBefore
        {
            get { return aYearBefore.GetValue(); }
            // The "f0" format shows the value with no decimals: 5 shows as "5". The other numeric
            // fields use the same format.
            set { aYearBefore.SetValue(value.ToString(), "f0"); }
        }

        public decimal YearAfter
        {
            get { return aYearAfter.GetValue(); }
            set { aYearAfter.SetValue(value.ToString(), "f0"); }
        }

        public string ImagePath
        {
            get { return aImagePath.Text; }
            set { aImagePath.Text = value; }
        }

        public string GeneralPrinter
        {
            get { return aGeneralPrinter.Text; }
            set { aGeneralPrinter.Text = value; }
        }

        public string ReportPrinter
        {
            get { return aReportPrinter.Text; }
            set { aReportPrinter.Text = value; }
        }

        public string ReportDesigner
        {
            get { return aReportDesigner.Text; }
            set { aReportDesigner.Text = value; }
        }

        public string ReceiptFooter
        {
            get { return aReceiptFooter.Text; }
            set { aReceiptFooter.Text = value; }
        }

        public string DebitNoteFooter
        {
            get { return aDebitNoteFooter.Text; }
            set { aDebitNoteFooter.Text = value; }
        }

        public string DebitNoteDetails
        {
            get { return aDebitNoteDetails.Text; }
            set { aDebitNoteDetails.Text = value; }
        }

        public string InvoiceRemark
        {
            get { return aInvoiceRemark.Text; }
            set { aInvoiceRemark.Text = value; }
        }

        public string DepositRemark
        {
            get { return aDepositRemark.Text; }
            set { aDepositRemark.Text = value; }
        }

        public string QRCodeFooter
        {
            get { return aQRCodeFooter.Text; }
            set { aQRCodeFooter.Text = value; }
        }

        public bool InvoicePrintQRCode
        {
            get { return aInvoicePrintQRCode.Checked; }
            set { aInvoicePrintQRCode.Checked = value; }
        }

        public bool PrintHideFeatures
        {
            get { return aPrintHideFeatures.Checked; }
            set { aPrintHideFeatures.Checked = value; }
        }

        public string ContractRemark
        {
            get { return aContractRemark.Text; }
            set { aContractRemark.Text = value; }
        }

        public string ContractPayable1
        {
            get { return aContractPayable1.Text; }
            set { aContractPayable1.Text = value; }
        }

        public string ContractAccount1
        {
            get { return aContractAccount1.Text; }
            set { aContractAccount1.Text = value; }
        }

        public string ContractBank1
        {
            get { return aContractBank1.Text; }
            set { aContractBank1.Text = value; }
        }

        public string ContractPayable2
        {
            get { return aContractPayable2.Text; }
            set { aContractPayable2.Text = value; }
        }

        public string ContractAccount2
        {
            get { return aContractAccount2.Text; }
            set { aContractAccount2.Text = value; }
        }

        public string ContractBank2
        {
            get { return aContractBank2.Text; }
            set { aContractBank2.Text = value; }
        }

        public string ContractLeftFooter
        {
            get { return aContractLeftFooter.Text; }
            set { aContractLeftFooter.Text = value; }
        }

        public string ContractRightFooter
        {
            get { return aContractRightFooter.Text; }
            set { aContractRightFooter.Text = value; }
        }

        public string ContractFooterNote
        {
            get { return aContractFooterNote.Text; }
            set { aContractFooterNote.Text = value; }
        }

        public string GroupBalanceCode
        {
            get { return aGroupBalanceCode.Text; }
            set { aGroupBalanceCode.Text = value; }
        }

        public string GroupBalanceName
        {
            get { return aGroupBalanceName.Text; }
            set { aGroupBalanceName.Text = value; }
        }

        public DateTime SystemInitDate
        {
            // Only the day is returned: a value set with a time of day reads back as midnight of
            // that day.
            get { return aSystemInitDate.Value.Date; }
            set { aSystemInitDate.Value = value; }
        }

        public long COAMortgage
        {
            // The blank row's value is -1, which is also the fallback here. So "nothing picked"
            // and "blank picked" both read as -1.
            get { return Common.GetComboID(aCOAMortgage, -1); }
            // Setting -1 selects the blank row, meaning no account.
            set { aCOAMortgage.SelectedValue = value; }
        }

        public long COAMortgageInterest
        {
            get { return Common.GetComboID(aCOAMortgageInterest, -1); }
            set { aCOAMortgageInterest.SelectedValue = value; }
        }

        public long COALand
        {
            get { return Common.GetComboID(aCOALand, -1); }
            set { aCOALand.SelectedValue = value; }
        }

        public long COARate
        {
            get { return Common.GetComboID(aCOARate, -1); }
            set { aCOARate.SelectedValue = value; }
        }

        public long COAFee
        {
            get { return Common.GetComboID(aCOAFee, -1); }
            set { aCOAFee.SelectedValue = value; }
        }

        public long COAInsurance
        {
            get { return Common.GetComboID(aCOAInsurance, -1); }
            set { aCOAInsurance.SelectedValue = value; }
        }

        public long COAWater
        {
            get { return Common.GetComboID(aCOAWater, -1); }
            set { aCOAWater.SelectedValue = value; }
        }

        public long COAElectric
        {
            get { return Common.GetComboID(aCOAElectric, -1); }
            set { aCOAElectric.SelectedValue = value; }
        }

        public long COAProfitLoss
        {
            get { return Common.GetComboID(aCOAProfitLoss, -1); }
            set { aCOAProfitLoss.SelectedValue = value; }
        }

        public long COARetainedProfitLoss
        {
            get { return Common.GetComboID(aCOARetainedProfitLoss, -1); }
            set { aCOARetainedProfitLoss.SelectedValue = value; }
        }

        public long DailyAccount
        {
            get { return Common.GetComboID(aDailyAccount, -1); }
            set { aDailyAccount.SelectedValue = value; }
        }

        public long MonthlyAccount
        {
            get { return Common.GetComboID(aMonthlyAccount, -1); }
            set { aMonthlyAccount.SelectedValue = value; }
        }

        public long YearlyAccount
        {
            get { return Common.GetComboID(aYearlyAccount, -1); }
            set { aYearlyAccount.SelectedValue = value; }
        }

        public long DailyAccountDeposit
        {
            get { return Common.GetComboID(aDailyAccountDeposit, -1); }
            set { aDailyAccountDeposit.SelectedValue = value; }
        }

        public long MonthlyAccountDeposit
        {
            get { return Common.GetComboID(aMonthlyAccountDeposit, -1); }
            set { aMonthlyAccountDeposit.SelectedValue = value; }
        }

        public long YearlyAccountDeposit
        {
            get { return Common.GetComboID(aYearlyAccountDeposit, -1); }
            set { aYearlyAccountDeposit.SelectedValue = value; }
        }

        public long ReportSumCOAOthers
        {
            get { return Common.GetComboID(aReportSumCOAOthers, -1); }
            set { aReportSumCOAOthers.SelectedValue = value; }
        }

        public long ReportSumCOAMaintenance
        {
            get { return Common.GetComboID(aReportSumCOAMaintenance, -1); }
            set { aReportSumCOAMaintenance.SelectedValue = value; }
        }

        public string ReportSumFlatMortgage
        {
            get { return aReportSumFlatMortgage.Text; }
            set { aReportSumFlatMortgage.Text = value; }
        }

        public string ReportSumFlat
        {
            get { return aReportSumFlat.Text; }
            set { aReportSumFlat.Text = value; }
        }

        public string ReportSumCar
        {
            get { return aReportSumCar.Text; }
            set { aReportSumCar.Text = value; }
        }

        public Color ColorRent
        {
            get { return aColorRent.Color; }
            set { aColorRent.Color = value; }
        }

        public Color ColorPaidRent
        {
            get { return aColorPaidRent.Color; }
            set { aColorPaidRent.Color = value; }
        }

        public Color ColorMainHeaderFore
        {
            get { return aColorMainHeaderFore.Color; }
            set { aColorMainHeaderFore.Color = value; }
        }

        public Color ColorMainHeaderBack
        {
            get { return aColorMainHeaderBack.Color; }
            set { aColorMainHeaderBack.Color = value; }
        }

        public Color MaleForeColor
        {
            get { return aMaleForeColor.Color; }
            set { aMaleForeColor.Color = value; }
        }

        public Color FemaleForeColor
        {
            get { return aFemaleForeColor.Color; }
            set { aFemaleForeColor.Color = value; }
        }

        public Color CustomerPay
        {
            get { return aCustomerPay.Color; }
            set { aCustomerPay.Color = value; }
        }

        public string CustomerPayText
        {
            get { return aCustomerPayText.Text; }
            set { aCustomerPayText.Text = value; }
        }

        public Color CompanyPay
        {
            get { return aCompanyPay.Color; }
            set { aCompanyPay.Color = value; }
        }

        public string CompanyPayText
        {
            get { return aCompanyPayText.Text; }
            set { aCompanyPayText.Text = value; }
        }

        public int RefreshInterval
        {
            // Convert.ToInt32 on a decimal rounds to the nearest whole number, with halves going
            // to the even side. For example, 2.5 gives 2 and 3.5 gives 4. The same applies to the
            // other int fields below.
            get { return Convert.ToInt32(aRefreshInterval.GetValue()); }
            set { aRefreshInterval.SetValue(value.ToString(), "f0"); }
        }

        public int MinuteCutHalf
        {
            get { return Convert.ToInt32(aMinuteCutHalf.GetValue()); }
            set { aMinuteCutHalf.SetValue(value.ToString(), "f0"); }
        }

        public int MinuteCut
        {
            get { return Convert.ToInt32(aMinuteCut.GetValue()); }
            set { aMinuteCut.SetValue(value.ToString(), "f0"); }
        }

        public int MinuteNoCount
        {
            get { return Convert.ToInt32(aMinuteNoCount.GetValue()); }
            set { aMinuteNoCount.SetValue(value.ToString(), "f0"); }
        }

        public int TotalMinMinute
        {
            get { return Convert.ToInt32(aTotalMinMinute.GetValue()); }
            set { aTotalMinMinute.SetValue(value.ToString(), "f0"); }
        }

        public int RoundAmount
        {
            get { return Convert.ToInt32(aRoundAmount.GetValue()); }
            set { aRoundAmount.SetValue(value.ToString(), "f0"); }
        }

        public string PriceInit
        {
            get { return aPriceInit.Text; }
            set { aPriceInit.Text = value; }
        }

        public string PriceCar
        {
            get { return aPriceCar.Text; }
            set { aPriceCar.Text = value; }
        }

        public string Commission
        {
            get { return aCommission.Text; }
            set { aCommission.Text = value; }
        }

        public bool ShowCustomerAlias
        {
            get { return aShowCustomerAlias.Checked; }
            set { aShowCustomerAlias.Checked = value; }
        }

        public bool FloorPlanCheckCustomerExist
        {
            get { return aFloorPlanCheckCustomerExist.Checked; }
            set { aFloorPlanCheckCustomerExist.Checked = value; }
        }

        public string FunctionQRCodeNewCustomer
        {
            get { return aFunctionQRCodeNewCustomer.Text; }
            set { aFunctionQRCodeNewCustomer.Text = value; }
        }

        public string MobilePassword
        {
            get { return aMobilePassword.Text; }
            set { aMobilePassword.Text = value; }
        }

        public string Keypad
        {
            get { return aKeypad.Text; }
            set { aKeypad.Text = value; }
        }

        public string NameList
        {
            get { return aNameList.Text; }
            set { aNameList.Text = value; }
        }

        public string NameListHide
        {
            get { return aNameListHide.Text; }
            set { aNameListHide.Text = value; }
        }

        public decimal NameColumnCount
        {
            get { return aNameColumnCount.GetValue(); }
            set { aNameColumnCount.SetValue(value.ToString(), "f0"); }
        }

        public string SMSLink
        {
            get { return aSMSLink.Text; }
            set { aSMSLink.Text = value; }
        }

        public string WebClientLink
        {
            get { return aWebClientLink.Text; }
            set { aWebClientLink.Text = value; }
        }

        public string SMSReceipt
        {
            get { return aSMSReceipt.Text; }
            set { aSMSReceipt.Text = value; }
        }

        public string SMSNotice
        {
            get { return aSMSNotice.Text; }
            set { aSMSNotice.Text = value; }
        }
        #endregion
    }
}
