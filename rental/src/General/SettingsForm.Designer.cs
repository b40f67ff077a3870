namespace rental.General
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.aMainTab = new System.Windows.Forms.TabControl();
            this.aListingPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.aArea = new rental.Master.ListingCommand();
            this.label2 = new System.Windows.Forms.Label();
            this.aSalesType = new rental.Master.ListingCommand();
            this.label3 = new System.Windows.Forms.Label();
            this.aDepartment = new rental.Master.ListingCommand();
            this.label4 = new System.Windows.Forms.Label();
            this.aCustomerType = new rental.Master.ListingCommand();
            this.aCompanyPage = new System.Windows.Forms.TabPage();
            this.aCompanyFullName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.aCompanyAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.aCompanyTel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.aCompanyFax = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.aCompanyEmail = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.aPrintCompanyName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.aYearBefore = new memdb.controls.numberinput();
            this.label11 = new System.Windows.Forms.Label();
            this.aYearAfter = new memdb.controls.numberinput();
            this.label12 = new System.Windows.Forms.Label();
            this.aImagePath = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.aNumberPage = new System.Windows.Forms.TabPage();
            this.aInvoiceNumber1 = new rental.General.NextNumberControl();
            this.aInvoiceNumber2 = new rental.General.NextNumberControl();
            this.aInvoiceNumber3 = new rental.General.NextNumberControl();
            this.aContractNumber = new rental.General.NextNumberControl();
            this.aCustomerNumber = new rental.General.NextNumberControl();
            this.aPrintPage = new System.Windows.Forms.TabPage();
            this.aGeneralPrinter = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.aReportPrinter = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.aReportDesigner = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.aReceiptFooter = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.aDebitNoteFooter = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.aDebitNoteDetails = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.aInvoiceRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.aDepositRemark = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.aQRCodeFooter = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.aInvoicePrintQRCode = new System.Windows.Forms.CheckBox();
            this.aPrintHideFeatures = new System.Windows.Forms.CheckBox();
            this.aContractPage = new System.Windows.Forms.TabPage();
            this.aContractRemark = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.aContractPayable1 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.aContractAccount1 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.aContractBank1 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.aContractPayable2 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.aContractAccount2 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.aContractBank2 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.aContractLeftFooter = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.aContractRightFooter = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.aContractFooterNote = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.aAccountPage = new System.Windows.Forms.TabPage();
            this.aGroupGrid = new System.Windows.Forms.DataGridView();
            this.aGroupCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label33 = new System.Windows.Forms.Label();
            this.aGroupBalanceCode = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.aGroupBalanceName = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.aSystemInitDate = new System.Windows.Forms.DateTimePicker();
            this.label36 = new System.Windows.Forms.Label();
            this.aCOAMortgage = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.aCOAMortgageInterest = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.aCOALand = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.aCOARate = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.aCOAFee = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.aCOAInsurance = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.aCOAWater = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.aCOAElectric = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.aCOAProfitLoss = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.aCOARetainedProfitLoss = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.aReportPage = new System.Windows.Forms.TabPage();
            this.aDailyAccount = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.aMonthlyAccount = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.aYearlyAccount = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.aDailyAccountDeposit = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.aMonthlyAccountDeposit = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.aYearlyAccountDeposit = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.aReportSumCOAOthers = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.aReportSumCOAMaintenance = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.aReportSumFlatMortgage = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.aReportSumFlat = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.aReportSumCar = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.aColorPage = new System.Windows.Forms.TabPage();
            this.aColorRent = new DevExpress.XtraEditors.ColorPickEdit();
            this.label58 = new System.Windows.Forms.Label();
            this.aColorPaidRent = new DevExpress.XtraEditors.ColorPickEdit();
            this.label59 = new System.Windows.Forms.Label();
            this.aColorMainHeaderFore = new DevExpress.XtraEditors.ColorPickEdit();
            this.label60 = new System.Windows.Forms.Label();
            this.aColorMainHeaderBack = new DevExpress.XtraEditors.ColorPickEdit();
            this.label61 = new System.Windows.Forms.Label();
            this.aMaleForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.label62 = new System.Windows.Forms.Label();
            this.aFemaleForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.label63 = new System.Windows.Forms.Label();
            this.aCustomerPay = new DevExpress.XtraEditors.ColorPickEdit();
            this.label64 = new System.Windows.Forms.Label();
            this.aCustomerPayText = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.aCompanyPay = new DevExpress.XtraEditors.ColorPickEdit();
            this.label66 = new System.Windows.Forms.Label();
            this.aCompanyPayText = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.aFloorPlanPage = new System.Windows.Forms.TabPage();
            this.aRefreshInterval = new memdb.controls.numberinput();
            this.label68 = new System.Windows.Forms.Label();
            this.aMinuteCutHalf = new memdb.controls.numberinput();
            this.label69 = new System.Windows.Forms.Label();
            this.aMinuteCut = new memdb.controls.numberinput();
            this.label70 = new System.Windows.Forms.Label();
            this.aMinuteNoCount = new memdb.controls.numberinput();
            this.label71 = new System.Windows.Forms.Label();
            this.aTotalMinMinute = new memdb.controls.numberinput();
            this.label72 = new System.Windows.Forms.Label();
            this.aRoundAmount = new memdb.controls.numberinput();
            this.label73 = new System.Windows.Forms.Label();
            this.aPriceInit = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.aPriceCar = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.aCommission = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.aShowCustomerAlias = new System.Windows.Forms.CheckBox();
            this.aFloorPlanCheckCustomerExist = new System.Windows.Forms.CheckBox();
            this.aFunctionQRCodeNewCustomer = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.aMobilePassword = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.aKeypad = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.aNamePage = new System.Windows.Forms.TabPage();
            this.aNameList = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.aNameListHide = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.aNameColumnCount = new memdb.controls.numberinput();
            this.label82 = new System.Windows.Forms.Label();
            this.aCommandPage = new System.Windows.Forms.TabPage();
            this.aCommandGrid = new System.Windows.Forms.DataGridView();
            this.aCommandKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aCommandCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aCommandValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aSMSPage = new System.Windows.Forms.TabPage();
            this.aSMSLink = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.aWebClientLink = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.aSMSReceipt = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.aSMSNotice = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.aButtonPanel = new System.Windows.Forms.Panel();
            this.aOk = new memdb.controls.button();
            this.aCancel = new memdb.controls.button();
            ((System.ComponentModel.ISupportInitialize)(this.aCommandGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aGroupGrid)).BeginInit();
            this.aMainTab.SuspendLayout();
            this.aButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // aMainTab
            // 
            this.aMainTab.Controls.Add(this.aListingPage);
            this.aMainTab.Controls.Add(this.aCompanyPage);
            this.aMainTab.Controls.Add(this.aNumberPage);
            this.aMainTab.Controls.Add(this.aPrintPage);
            this.aMainTab.Controls.Add(this.aContractPage);
            this.aMainTab.Controls.Add(this.aAccountPage);
            this.aMainTab.Controls.Add(this.aReportPage);
            this.aMainTab.Controls.Add(this.aColorPage);
            this.aMainTab.Controls.Add(this.aFloorPlanPage);
            this.aMainTab.Controls.Add(this.aNamePage);
            this.aMainTab.Controls.Add(this.aCommandPage);
            this.aMainTab.Controls.Add(this.aSMSPage);
            this.aMainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainTab.Location = new System.Drawing.Point(0, 0);
            this.aMainTab.Name = "aMainTab";
            this.aMainTab.SelectedIndex = 0;
            this.aMainTab.Size = new System.Drawing.Size(864, 553);
            this.aMainTab.TabIndex = 0;
            // 
            // aListingPage
            // 
            this.aListingPage.AutoScroll = true;
            this.aListingPage.Controls.Add(this.label1);
            this.aListingPage.Controls.Add(this.aArea);
            this.aListingPage.Controls.Add(this.label2);
            this.aListingPage.Controls.Add(this.aSalesType);
            this.aListingPage.Controls.Add(this.label3);
            this.aListingPage.Controls.Add(this.aDepartment);
            this.aListingPage.Controls.Add(this.label4);
            this.aListingPage.Controls.Add(this.aCustomerType);
            this.aListingPage.Location = new System.Drawing.Point(4, 29);
            this.aListingPage.Name = "aListingPage";
            this.aListingPage.Padding = new System.Windows.Forms.Padding(3);
            this.aListingPage.Size = new System.Drawing.Size(856, 520);
            this.aListingPage.TabIndex = 0;
            this.aListingPage.Text = "選擇設定";
            this.aListingPage.UseVisualStyleBackColor = true;
            // 
            // aCompanyPage
            // 
            this.aCompanyPage.AutoScroll = true;
            this.aCompanyPage.Controls.Add(this.label5);
            this.aCompanyPage.Controls.Add(this.aCompanyFullName);
            this.aCompanyPage.Controls.Add(this.label6);
            this.aCompanyPage.Controls.Add(this.aCompanyAddress);
            this.aCompanyPage.Controls.Add(this.label7);
            this.aCompanyPage.Controls.Add(this.aCompanyTel);
            this.aCompanyPage.Controls.Add(this.label8);
            this.aCompanyPage.Controls.Add(this.aCompanyFax);
            this.aCompanyPage.Controls.Add(this.label9);
            this.aCompanyPage.Controls.Add(this.aCompanyEmail);
            this.aCompanyPage.Controls.Add(this.label10);
            this.aCompanyPage.Controls.Add(this.aPrintCompanyName);
            this.aCompanyPage.Controls.Add(this.label11);
            this.aCompanyPage.Controls.Add(this.aYearBefore);
            this.aCompanyPage.Controls.Add(this.label12);
            this.aCompanyPage.Controls.Add(this.aYearAfter);
            this.aCompanyPage.Controls.Add(this.label13);
            this.aCompanyPage.Controls.Add(this.aImagePath);
            this.aCompanyPage.Location = new System.Drawing.Point(4, 29);
            this.aCompanyPage.Name = "aCompanyPage";
            this.aCompanyPage.Padding = new System.Windows.Forms.Padding(3);
            this.aCompanyPage.Size = new System.Drawing.Size(856, 520);
            this.aCompanyPage.TabIndex = 1;
            this.aCompanyPage.Text = "公司資料";
            this.aCompanyPage.UseVisualStyleBackColor = true;
            // 
            // aNumberPage
            // 
            this.aNumberPage.AutoScroll = true;
            this.aNumberPage.Controls.Add(this.aInvoiceNumber1);
            this.aNumberPage.Controls.Add(this.aInvoiceNumber2);
            this.aNumberPage.Controls.Add(this.aInvoiceNumber3);
            this.aNumberPage.Controls.Add(this.aContractNumber);
            this.aNumberPage.Controls.Add(this.aCustomerNumber);
            this.aNumberPage.Location = new System.Drawing.Point(4, 29);
            this.aNumberPage.Name = "aNumberPage";
            this.aNumberPage.Padding = new System.Windows.Forms.Padding(3);
            this.aNumberPage.Size = new System.Drawing.Size(856, 520);
            this.aNumberPage.TabIndex = 2;
            this.aNumberPage.Text = "編號";
            this.aNumberPage.UseVisualStyleBackColor = true;
            // 
            // aPrintPage
            // 
            this.aPrintPage.AutoScroll = true;
            this.aPrintPage.Controls.Add(this.label14);
            this.aPrintPage.Controls.Add(this.aGeneralPrinter);
            this.aPrintPage.Controls.Add(this.label15);
            this.aPrintPage.Controls.Add(this.aReportPrinter);
            this.aPrintPage.Controls.Add(this.label16);
            this.aPrintPage.Controls.Add(this.aReportDesigner);
            this.aPrintPage.Controls.Add(this.label17);
            this.aPrintPage.Controls.Add(this.aReceiptFooter);
            this.aPrintPage.Controls.Add(this.label18);
            this.aPrintPage.Controls.Add(this.aDebitNoteFooter);
            this.aPrintPage.Controls.Add(this.label19);
            this.aPrintPage.Controls.Add(this.aDebitNoteDetails);
            this.aPrintPage.Controls.Add(this.label20);
            this.aPrintPage.Controls.Add(this.aInvoiceRemark);
            this.aPrintPage.Controls.Add(this.label21);
            this.aPrintPage.Controls.Add(this.aDepositRemark);
            this.aPrintPage.Controls.Add(this.label22);
            this.aPrintPage.Controls.Add(this.aQRCodeFooter);
            this.aPrintPage.Controls.Add(this.aInvoicePrintQRCode);
            this.aPrintPage.Controls.Add(this.aPrintHideFeatures);
            this.aPrintPage.Location = new System.Drawing.Point(4, 29);
            this.aPrintPage.Name = "aPrintPage";
            this.aPrintPage.Padding = new System.Windows.Forms.Padding(3);
            this.aPrintPage.Size = new System.Drawing.Size(856, 520);
            this.aPrintPage.TabIndex = 3;
            this.aPrintPage.Text = "列印";
            this.aPrintPage.UseVisualStyleBackColor = true;
            // 
            // aContractPage
            // 
            this.aContractPage.AutoScroll = true;
            this.aContractPage.Controls.Add(this.label23);
            this.aContractPage.Controls.Add(this.aContractRemark);
            this.aContractPage.Controls.Add(this.label24);
            this.aContractPage.Controls.Add(this.aContractPayable1);
            this.aContractPage.Controls.Add(this.label25);
            this.aContractPage.Controls.Add(this.aContractAccount1);
            this.aContractPage.Controls.Add(this.label26);
            this.aContractPage.Controls.Add(this.aContractBank1);
            this.aContractPage.Controls.Add(this.label27);
            this.aContractPage.Controls.Add(this.aContractPayable2);
            this.aContractPage.Controls.Add(this.label28);
            this.aContractPage.Controls.Add(this.aContractAccount2);
            this.aContractPage.Controls.Add(this.label29);
            this.aContractPage.Controls.Add(this.aContractBank2);
            this.aContractPage.Controls.Add(this.label30);
            this.aContractPage.Controls.Add(this.aContractLeftFooter);
            this.aContractPage.Controls.Add(this.label31);
            this.aContractPage.Controls.Add(this.aContractRightFooter);
            this.aContractPage.Controls.Add(this.label32);
            this.aContractPage.Controls.Add(this.aContractFooterNote);
            this.aContractPage.Location = new System.Drawing.Point(4, 29);
            this.aContractPage.Name = "aContractPage";
            this.aContractPage.Padding = new System.Windows.Forms.Padding(3);
            this.aContractPage.Size = new System.Drawing.Size(856, 520);
            this.aContractPage.TabIndex = 4;
            this.aContractPage.Text = "合約";
            this.aContractPage.UseVisualStyleBackColor = true;
            // 
            // aAccountPage
            // 
            this.aAccountPage.AutoScroll = true;
            this.aAccountPage.Controls.Add(this.label33);
            this.aAccountPage.Controls.Add(this.aGroupGrid);
            this.aAccountPage.Controls.Add(this.label34);
            this.aAccountPage.Controls.Add(this.aGroupBalanceCode);
            this.aAccountPage.Controls.Add(this.label35);
            this.aAccountPage.Controls.Add(this.aGroupBalanceName);
            this.aAccountPage.Controls.Add(this.label36);
            this.aAccountPage.Controls.Add(this.aSystemInitDate);
            this.aAccountPage.Controls.Add(this.label37);
            this.aAccountPage.Controls.Add(this.aCOAMortgage);
            this.aAccountPage.Controls.Add(this.label38);
            this.aAccountPage.Controls.Add(this.aCOAMortgageInterest);
            this.aAccountPage.Controls.Add(this.label39);
            this.aAccountPage.Controls.Add(this.aCOALand);
            this.aAccountPage.Controls.Add(this.label40);
            this.aAccountPage.Controls.Add(this.aCOARate);
            this.aAccountPage.Controls.Add(this.label41);
            this.aAccountPage.Controls.Add(this.aCOAFee);
            this.aAccountPage.Controls.Add(this.label42);
            this.aAccountPage.Controls.Add(this.aCOAInsurance);
            this.aAccountPage.Controls.Add(this.label43);
            this.aAccountPage.Controls.Add(this.aCOAWater);
            this.aAccountPage.Controls.Add(this.label44);
            this.aAccountPage.Controls.Add(this.aCOAElectric);
            this.aAccountPage.Controls.Add(this.label45);
            this.aAccountPage.Controls.Add(this.aCOAProfitLoss);
            this.aAccountPage.Controls.Add(this.label46);
            this.aAccountPage.Controls.Add(this.aCOARetainedProfitLoss);
            this.aAccountPage.Location = new System.Drawing.Point(4, 29);
            this.aAccountPage.Name = "aAccountPage";
            this.aAccountPage.Padding = new System.Windows.Forms.Padding(3);
            this.aAccountPage.Size = new System.Drawing.Size(856, 520);
            this.aAccountPage.TabIndex = 5;
            this.aAccountPage.Text = "會計";
            this.aAccountPage.UseVisualStyleBackColor = true;
            // 
            // aReportPage
            // 
            this.aReportPage.AutoScroll = true;
            this.aReportPage.Controls.Add(this.label47);
            this.aReportPage.Controls.Add(this.aDailyAccount);
            this.aReportPage.Controls.Add(this.label48);
            this.aReportPage.Controls.Add(this.aMonthlyAccount);
            this.aReportPage.Controls.Add(this.label49);
            this.aReportPage.Controls.Add(this.aYearlyAccount);
            this.aReportPage.Controls.Add(this.label50);
            this.aReportPage.Controls.Add(this.aDailyAccountDeposit);
            this.aReportPage.Controls.Add(this.label51);
            this.aReportPage.Controls.Add(this.aMonthlyAccountDeposit);
            this.aReportPage.Controls.Add(this.label52);
            this.aReportPage.Controls.Add(this.aYearlyAccountDeposit);
            this.aReportPage.Controls.Add(this.label53);
            this.aReportPage.Controls.Add(this.aReportSumCOAOthers);
            this.aReportPage.Controls.Add(this.label54);
            this.aReportPage.Controls.Add(this.aReportSumCOAMaintenance);
            this.aReportPage.Controls.Add(this.label55);
            this.aReportPage.Controls.Add(this.aReportSumFlatMortgage);
            this.aReportPage.Controls.Add(this.label56);
            this.aReportPage.Controls.Add(this.aReportSumFlat);
            this.aReportPage.Controls.Add(this.label57);
            this.aReportPage.Controls.Add(this.aReportSumCar);
            this.aReportPage.Location = new System.Drawing.Point(4, 29);
            this.aReportPage.Name = "aReportPage";
            this.aReportPage.Padding = new System.Windows.Forms.Padding(3);
            this.aReportPage.Size = new System.Drawing.Size(856, 520);
            this.aReportPage.TabIndex = 6;
            this.aReportPage.Text = "報表";
            this.aReportPage.UseVisualStyleBackColor = true;
            // 
            // aColorPage
            // 
            this.aColorPage.AutoScroll = true;
            this.aColorPage.Controls.Add(this.label58);
            this.aColorPage.Controls.Add(this.aColorRent);
            this.aColorPage.Controls.Add(this.label59);
            this.aColorPage.Controls.Add(this.aColorPaidRent);
            this.aColorPage.Controls.Add(this.label60);
            this.aColorPage.Controls.Add(this.aColorMainHeaderFore);
            this.aColorPage.Controls.Add(this.label61);
            this.aColorPage.Controls.Add(this.aColorMainHeaderBack);
            this.aColorPage.Controls.Add(this.label62);
            this.aColorPage.Controls.Add(this.aMaleForeColor);
            this.aColorPage.Controls.Add(this.label63);
            this.aColorPage.Controls.Add(this.aFemaleForeColor);
            this.aColorPage.Controls.Add(this.label64);
            this.aColorPage.Controls.Add(this.aCustomerPay);
            this.aColorPage.Controls.Add(this.label65);
            this.aColorPage.Controls.Add(this.aCustomerPayText);
            this.aColorPage.Controls.Add(this.label66);
            this.aColorPage.Controls.Add(this.aCompanyPay);
            this.aColorPage.Controls.Add(this.label67);
            this.aColorPage.Controls.Add(this.aCompanyPayText);
            this.aColorPage.Location = new System.Drawing.Point(4, 29);
            this.aColorPage.Name = "aColorPage";
            this.aColorPage.Padding = new System.Windows.Forms.Padding(3);
            this.aColorPage.Size = new System.Drawing.Size(856, 520);
            this.aColorPage.TabIndex = 7;
            this.aColorPage.Text = "顏色";
            this.aColorPage.UseVisualStyleBackColor = true;
            // 
            // aFloorPlanPage
            // 
            this.aFloorPlanPage.AutoScroll = true;
            this.aFloorPlanPage.Controls.Add(this.label68);
            this.aFloorPlanPage.Controls.Add(this.aRefreshInterval);
            this.aFloorPlanPage.Controls.Add(this.label69);
            this.aFloorPlanPage.Controls.Add(this.aMinuteCutHalf);
            this.aFloorPlanPage.Controls.Add(this.label70);
            this.aFloorPlanPage.Controls.Add(this.aMinuteCut);
            this.aFloorPlanPage.Controls.Add(this.label71);
            this.aFloorPlanPage.Controls.Add(this.aMinuteNoCount);
            this.aFloorPlanPage.Controls.Add(this.label72);
            this.aFloorPlanPage.Controls.Add(this.aTotalMinMinute);
            this.aFloorPlanPage.Controls.Add(this.label73);
            this.aFloorPlanPage.Controls.Add(this.aRoundAmount);
            this.aFloorPlanPage.Controls.Add(this.label74);
            this.aFloorPlanPage.Controls.Add(this.aPriceInit);
            this.aFloorPlanPage.Controls.Add(this.label75);
            this.aFloorPlanPage.Controls.Add(this.aPriceCar);
            this.aFloorPlanPage.Controls.Add(this.label76);
            this.aFloorPlanPage.Controls.Add(this.aCommission);
            this.aFloorPlanPage.Controls.Add(this.aShowCustomerAlias);
            this.aFloorPlanPage.Controls.Add(this.aFloorPlanCheckCustomerExist);
            this.aFloorPlanPage.Controls.Add(this.label77);
            this.aFloorPlanPage.Controls.Add(this.aFunctionQRCodeNewCustomer);
            this.aFloorPlanPage.Controls.Add(this.label78);
            this.aFloorPlanPage.Controls.Add(this.aMobilePassword);
            this.aFloorPlanPage.Controls.Add(this.label79);
            this.aFloorPlanPage.Controls.Add(this.aKeypad);
            this.aFloorPlanPage.Location = new System.Drawing.Point(4, 29);
            this.aFloorPlanPage.Name = "aFloorPlanPage";
            this.aFloorPlanPage.Padding = new System.Windows.Forms.Padding(3);
            this.aFloorPlanPage.Size = new System.Drawing.Size(856, 520);
            this.aFloorPlanPage.TabIndex = 8;
            this.aFloorPlanPage.Text = "麻雀館";
            this.aFloorPlanPage.UseVisualStyleBackColor = true;
            // 
            // aNamePage
            // 
            this.aNamePage.AutoScroll = true;
            this.aNamePage.Controls.Add(this.label80);
            this.aNamePage.Controls.Add(this.aNameList);
            this.aNamePage.Controls.Add(this.label81);
            this.aNamePage.Controls.Add(this.aNameListHide);
            this.aNamePage.Controls.Add(this.label82);
            this.aNamePage.Controls.Add(this.aNameColumnCount);
            this.aNamePage.Location = new System.Drawing.Point(4, 29);
            this.aNamePage.Name = "aNamePage";
            this.aNamePage.Padding = new System.Windows.Forms.Padding(3);
            this.aNamePage.Size = new System.Drawing.Size(856, 520);
            this.aNamePage.TabIndex = 9;
            this.aNamePage.Text = "名稱";
            this.aNamePage.UseVisualStyleBackColor = true;
            // 
            // aCommandPage
            // 
            this.aCommandPage.AutoScroll = true;
            this.aCommandPage.Controls.Add(this.aCommandGrid);
            this.aCommandPage.Location = new System.Drawing.Point(4, 29);
            this.aCommandPage.Name = "aCommandPage";
            this.aCommandPage.Padding = new System.Windows.Forms.Padding(3);
            this.aCommandPage.Size = new System.Drawing.Size(856, 520);
            this.aCommandPage.TabIndex = 10;
            this.aCommandPage.Text = "指令";
            this.aCommandPage.UseVisualStyleBackColor = true;
            // 
            // aSMSPage
            // 
            this.aSMSPage.AutoScroll = true;
            this.aSMSPage.Controls.Add(this.label83);
            this.aSMSPage.Controls.Add(this.aSMSLink);
            this.aSMSPage.Controls.Add(this.label84);
            this.aSMSPage.Controls.Add(this.aWebClientLink);
            this.aSMSPage.Controls.Add(this.label85);
            this.aSMSPage.Controls.Add(this.aSMSReceipt);
            this.aSMSPage.Controls.Add(this.label86);
            this.aSMSPage.Controls.Add(this.aSMSNotice);
            this.aSMSPage.Location = new System.Drawing.Point(4, 29);
            this.aSMSPage.Name = "aSMSPage";
            this.aSMSPage.Padding = new System.Windows.Forms.Padding(3);
            this.aSMSPage.Size = new System.Drawing.Size(856, 520);
            this.aSMSPage.TabIndex = 11;
            this.aSMSPage.Text = "短訊";
            this.aSMSPage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 101;
            this.label1.Text = "屋苑:";
            // 
            // aArea
            // 
            this.aArea.Location = new System.Drawing.Point(230, 15);
            this.aArea.Name = "aArea";
            this.aArea.Size = new System.Drawing.Size(400, 32);
            this.aArea.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 60);
            this.label2.Name = "label2";
            this.label2.TabIndex = 102;
            this.label2.Text = "銷售類別:";
            // 
            // aSalesType
            // 
            this.aSalesType.Location = new System.Drawing.Point(230, 57);
            this.aSalesType.Name = "aSalesType";
            this.aSalesType.Size = new System.Drawing.Size(400, 32);
            this.aSalesType.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 102);
            this.label3.Name = "label3";
            this.label3.TabIndex = 103;
            this.label3.Text = "部門:";
            // 
            // aDepartment
            // 
            this.aDepartment.Location = new System.Drawing.Point(230, 99);
            this.aDepartment.Name = "aDepartment";
            this.aDepartment.Size = new System.Drawing.Size(400, 32);
            this.aDepartment.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 144);
            this.label4.Name = "label4";
            this.label4.TabIndex = 104;
            this.label4.Text = "客戶類別:";
            // 
            // aCustomerType
            // 
            this.aCustomerType.Location = new System.Drawing.Point(230, 141);
            this.aCustomerType.Name = "aCustomerType";
            this.aCustomerType.Size = new System.Drawing.Size(400, 32);
            this.aCustomerType.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 18);
            this.label5.Name = "label5";
            this.label5.TabIndex = 105;
            this.label5.Text = "公司名稱:";
            // 
            // aCompanyFullName
            // 
            this.aCompanyFullName.Location = new System.Drawing.Point(230, 15);
            this.aCompanyFullName.Name = "aCompanyFullName";
            this.aCompanyFullName.Size = new System.Drawing.Size(400, 28);
            this.aCompanyFullName.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 58);
            this.label6.Name = "label6";
            this.label6.TabIndex = 106;
            this.label6.Text = "地址:";
            // 
            // aCompanyAddress
            // 
            this.aCompanyAddress.Location = new System.Drawing.Point(230, 55);
            this.aCompanyAddress.Multiline = true;
            this.aCompanyAddress.Name = "aCompanyAddress";
            this.aCompanyAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aCompanyAddress.Size = new System.Drawing.Size(400, 76);
            this.aCompanyAddress.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 146);
            this.label7.Name = "label7";
            this.label7.TabIndex = 107;
            this.label7.Text = "電話:";
            // 
            // aCompanyTel
            // 
            this.aCompanyTel.Location = new System.Drawing.Point(230, 143);
            this.aCompanyTel.Name = "aCompanyTel";
            this.aCompanyTel.Size = new System.Drawing.Size(400, 28);
            this.aCompanyTel.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 186);
            this.label8.Name = "label8";
            this.label8.TabIndex = 108;
            this.label8.Text = "傳真:";
            // 
            // aCompanyFax
            // 
            this.aCompanyFax.Location = new System.Drawing.Point(230, 183);
            this.aCompanyFax.Name = "aCompanyFax";
            this.aCompanyFax.Size = new System.Drawing.Size(400, 28);
            this.aCompanyFax.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 226);
            this.label9.Name = "label9";
            this.label9.TabIndex = 109;
            this.label9.Text = "電郵:";
            // 
            // aCompanyEmail
            // 
            this.aCompanyEmail.Location = new System.Drawing.Point(230, 223);
            this.aCompanyEmail.Name = "aCompanyEmail";
            this.aCompanyEmail.Size = new System.Drawing.Size(400, 28);
            this.aCompanyEmail.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 266);
            this.label10.Name = "label10";
            this.label10.TabIndex = 110;
            this.label10.Text = "列印公司名稱:";
            // 
            // aPrintCompanyName
            // 
            this.aPrintCompanyName.Location = new System.Drawing.Point(230, 263);
            this.aPrintCompanyName.Name = "aPrintCompanyName";
            this.aPrintCompanyName.Size = new System.Drawing.Size(400, 28);
            this.aPrintCompanyName.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 306);
            this.label11.Name = "label11";
            this.label11.TabIndex = 111;
            this.label11.Text = "過去年數:";
            // 
            // aYearBefore
            // 
            this.aYearBefore.Location = new System.Drawing.Point(230, 303);
            this.aYearBefore.Name = "aYearBefore";
            this.aYearBefore.Size = new System.Drawing.Size(100, 28);
            this.aYearBefore.TabIndex = 6;
            this.aYearBefore.Text = "0";
            this.aYearBefore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 346);
            this.label12.Name = "label12";
            this.label12.TabIndex = 112;
            this.label12.Text = "預測年數:";
            // 
            // aYearAfter
            // 
            this.aYearAfter.Location = new System.Drawing.Point(230, 343);
            this.aYearAfter.Name = "aYearAfter";
            this.aYearAfter.Size = new System.Drawing.Size(100, 28);
            this.aYearAfter.TabIndex = 7;
            this.aYearAfter.Text = "0";
            this.aYearAfter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 386);
            this.label13.Name = "label13";
            this.label13.TabIndex = 113;
            this.label13.Text = "物業相片路徑:";
            // 
            // aImagePath
            // 
            this.aImagePath.Location = new System.Drawing.Point(230, 383);
            this.aImagePath.Name = "aImagePath";
            this.aImagePath.Size = new System.Drawing.Size(400, 28);
            this.aImagePath.TabIndex = 8;
            // 
            // aInvoiceNumber1
            // 
            this.aInvoiceNumber1.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aInvoiceNumber1.Location = new System.Drawing.Point(15, 15);
            this.aInvoiceNumber1.Margin = new System.Windows.Forms.Padding(5);
            this.aInvoiceNumber1.Name = "aInvoiceNumber1";
            this.aInvoiceNumber1.Size = new System.Drawing.Size(298, 36);
            this.aInvoiceNumber1.TabIndex = 0;
            // 
            // aInvoiceNumber2
            // 
            this.aInvoiceNumber2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aInvoiceNumber2.Location = new System.Drawing.Point(15, 57);
            this.aInvoiceNumber2.Margin = new System.Windows.Forms.Padding(5);
            this.aInvoiceNumber2.Name = "aInvoiceNumber2";
            this.aInvoiceNumber2.Size = new System.Drawing.Size(298, 36);
            this.aInvoiceNumber2.TabIndex = 1;
            // 
            // aInvoiceNumber3
            // 
            this.aInvoiceNumber3.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aInvoiceNumber3.Location = new System.Drawing.Point(15, 99);
            this.aInvoiceNumber3.Margin = new System.Windows.Forms.Padding(5);
            this.aInvoiceNumber3.Name = "aInvoiceNumber3";
            this.aInvoiceNumber3.Size = new System.Drawing.Size(298, 36);
            this.aInvoiceNumber3.TabIndex = 2;
            // 
            // aContractNumber
            // 
            this.aContractNumber.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aContractNumber.Location = new System.Drawing.Point(15, 141);
            this.aContractNumber.Margin = new System.Windows.Forms.Padding(5);
            this.aContractNumber.Name = "aContractNumber";
            this.aContractNumber.Size = new System.Drawing.Size(298, 36);
            this.aContractNumber.TabIndex = 3;
            // 
            // aCustomerNumber
            // 
            this.aCustomerNumber.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aCustomerNumber.Location = new System.Drawing.Point(15, 183);
            this.aCustomerNumber.Margin = new System.Windows.Forms.Padding(5);
            this.aCustomerNumber.Name = "aCustomerNumber";
            this.aCustomerNumber.Size = new System.Drawing.Size(298, 36);
            this.aCustomerNumber.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 18);
            this.label14.Name = "label14";
            this.label14.TabIndex = 114;
            this.label14.Text = "一般打印機:";
            // 
            // aGeneralPrinter
            // 
            this.aGeneralPrinter.FormattingEnabled = true;
            this.aGeneralPrinter.Location = new System.Drawing.Point(230, 15);
            this.aGeneralPrinter.Name = "aGeneralPrinter";
            this.aGeneralPrinter.Size = new System.Drawing.Size(400, 28);
            this.aGeneralPrinter.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 58);
            this.label15.Name = "label15";
            this.label15.TabIndex = 115;
            this.label15.Text = "報表打印機:";
            // 
            // aReportPrinter
            // 
            this.aReportPrinter.FormattingEnabled = true;
            this.aReportPrinter.Location = new System.Drawing.Point(230, 55);
            this.aReportPrinter.Name = "aReportPrinter";
            this.aReportPrinter.Size = new System.Drawing.Size(400, 28);
            this.aReportPrinter.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 98);
            this.label16.Name = "label16";
            this.label16.TabIndex = 116;
            this.label16.Text = "報表設計:";
            // 
            // aReportDesigner
            // 
            this.aReportDesigner.Location = new System.Drawing.Point(230, 95);
            this.aReportDesigner.Name = "aReportDesigner";
            this.aReportDesigner.Size = new System.Drawing.Size(400, 28);
            this.aReportDesigner.TabIndex = 2;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 138);
            this.label17.Name = "label17";
            this.label17.TabIndex = 117;
            this.label17.Text = "收據頁尾:";
            // 
            // aReceiptFooter
            // 
            this.aReceiptFooter.Location = new System.Drawing.Point(230, 135);
            this.aReceiptFooter.Multiline = true;
            this.aReceiptFooter.Name = "aReceiptFooter";
            this.aReceiptFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aReceiptFooter.Size = new System.Drawing.Size(400, 76);
            this.aReceiptFooter.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 226);
            this.label18.Name = "label18";
            this.label18.TabIndex = 118;
            this.label18.Text = "繳款通知書頁尾:";
            // 
            // aDebitNoteFooter
            // 
            this.aDebitNoteFooter.Location = new System.Drawing.Point(230, 223);
            this.aDebitNoteFooter.Multiline = true;
            this.aDebitNoteFooter.Name = "aDebitNoteFooter";
            this.aDebitNoteFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aDebitNoteFooter.Size = new System.Drawing.Size(400, 76);
            this.aDebitNoteFooter.TabIndex = 4;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(15, 314);
            this.label19.Name = "label19";
            this.label19.TabIndex = 119;
            this.label19.Text = "繳款通知書詳情:";
            // 
            // aDebitNoteDetails
            // 
            this.aDebitNoteDetails.Location = new System.Drawing.Point(230, 311);
            this.aDebitNoteDetails.Multiline = true;
            this.aDebitNoteDetails.Name = "aDebitNoteDetails";
            this.aDebitNoteDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aDebitNoteDetails.Size = new System.Drawing.Size(400, 76);
            this.aDebitNoteDetails.TabIndex = 5;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(15, 402);
            this.label20.Name = "label20";
            this.label20.TabIndex = 120;
            this.label20.Text = "發票備註:";
            // 
            // aInvoiceRemark
            // 
            this.aInvoiceRemark.Location = new System.Drawing.Point(230, 399);
            this.aInvoiceRemark.Multiline = true;
            this.aInvoiceRemark.Name = "aInvoiceRemark";
            this.aInvoiceRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aInvoiceRemark.Size = new System.Drawing.Size(400, 76);
            this.aInvoiceRemark.TabIndex = 6;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 490);
            this.label21.Name = "label21";
            this.label21.TabIndex = 121;
            this.label21.Text = "按金備註:";
            // 
            // aDepositRemark
            // 
            this.aDepositRemark.Location = new System.Drawing.Point(230, 487);
            this.aDepositRemark.Multiline = true;
            this.aDepositRemark.Name = "aDepositRemark";
            this.aDepositRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aDepositRemark.Size = new System.Drawing.Size(400, 76);
            this.aDepositRemark.TabIndex = 7;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 578);
            this.label22.Name = "label22";
            this.label22.TabIndex = 122;
            this.label22.Text = "QR Code 頁尾:";
            // 
            // aQRCodeFooter
            // 
            this.aQRCodeFooter.Location = new System.Drawing.Point(230, 575);
            this.aQRCodeFooter.Multiline = true;
            this.aQRCodeFooter.Name = "aQRCodeFooter";
            this.aQRCodeFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aQRCodeFooter.Size = new System.Drawing.Size(400, 76);
            this.aQRCodeFooter.TabIndex = 8;
            // 
            // aInvoicePrintQRCode
            // 
            this.aInvoicePrintQRCode.AutoSize = true;
            this.aInvoicePrintQRCode.Location = new System.Drawing.Point(15, 663);
            this.aInvoicePrintQRCode.Name = "aInvoicePrintQRCode";
            this.aInvoicePrintQRCode.TabIndex = 9;
            this.aInvoicePrintQRCode.Text = "發票列印 QR Code";
            this.aInvoicePrintQRCode.UseVisualStyleBackColor = true;
            // 
            // aPrintHideFeatures
            // 
            this.aPrintHideFeatures.AutoSize = true;
            this.aPrintHideFeatures.Location = new System.Drawing.Point(15, 699);
            this.aPrintHideFeatures.Name = "aPrintHideFeatures";
            this.aPrintHideFeatures.TabIndex = 10;
            this.aPrintHideFeatures.Text = "列印時隱藏特徵";
            this.aPrintHideFeatures.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 18);
            this.label23.Name = "label23";
            this.label23.TabIndex = 123;
            this.label23.Text = "合約備註:";
            // 
            // aContractRemark
            // 
            this.aContractRemark.Location = new System.Drawing.Point(230, 15);
            this.aContractRemark.Multiline = true;
            this.aContractRemark.Name = "aContractRemark";
            this.aContractRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aContractRemark.Size = new System.Drawing.Size(400, 76);
            this.aContractRemark.TabIndex = 0;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 106);
            this.label24.Name = "label24";
            this.label24.TabIndex = 124;
            this.label24.Text = "收款人 1:";
            // 
            // aContractPayable1
            // 
            this.aContractPayable1.Location = new System.Drawing.Point(230, 103);
            this.aContractPayable1.Name = "aContractPayable1";
            this.aContractPayable1.Size = new System.Drawing.Size(400, 28);
            this.aContractPayable1.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 146);
            this.label25.Name = "label25";
            this.label25.TabIndex = 125;
            this.label25.Text = "戶口號碼 1:";
            // 
            // aContractAccount1
            // 
            this.aContractAccount1.Location = new System.Drawing.Point(230, 143);
            this.aContractAccount1.Name = "aContractAccount1";
            this.aContractAccount1.Size = new System.Drawing.Size(400, 28);
            this.aContractAccount1.TabIndex = 2;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(15, 186);
            this.label26.Name = "label26";
            this.label26.TabIndex = 126;
            this.label26.Text = "銀行 1:";
            // 
            // aContractBank1
            // 
            this.aContractBank1.Location = new System.Drawing.Point(230, 183);
            this.aContractBank1.Name = "aContractBank1";
            this.aContractBank1.Size = new System.Drawing.Size(400, 28);
            this.aContractBank1.TabIndex = 3;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(15, 226);
            this.label27.Name = "label27";
            this.label27.TabIndex = 127;
            this.label27.Text = "收款人 2:";
            // 
            // aContractPayable2
            // 
            this.aContractPayable2.Location = new System.Drawing.Point(230, 223);
            this.aContractPayable2.Name = "aContractPayable2";
            this.aContractPayable2.Size = new System.Drawing.Size(400, 28);
            this.aContractPayable2.TabIndex = 4;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 266);
            this.label28.Name = "label28";
            this.label28.TabIndex = 128;
            this.label28.Text = "戶口號碼 2:";
            // 
            // aContractAccount2
            // 
            this.aContractAccount2.Location = new System.Drawing.Point(230, 263);
            this.aContractAccount2.Name = "aContractAccount2";
            this.aContractAccount2.Size = new System.Drawing.Size(400, 28);
            this.aContractAccount2.TabIndex = 5;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 306);
            this.label29.Name = "label29";
            this.label29.TabIndex = 129;
            this.label29.Text = "銀行 2:";
            // 
            // aContractBank2
            // 
            this.aContractBank2.Location = new System.Drawing.Point(230, 303);
            this.aContractBank2.Name = "aContractBank2";
            this.aContractBank2.Size = new System.Drawing.Size(400, 28);
            this.aContractBank2.TabIndex = 6;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 346);
            this.label30.Name = "label30";
            this.label30.TabIndex = 130;
            this.label30.Text = "左頁尾:";
            // 
            // aContractLeftFooter
            // 
            this.aContractLeftFooter.Location = new System.Drawing.Point(230, 343);
            this.aContractLeftFooter.Multiline = true;
            this.aContractLeftFooter.Name = "aContractLeftFooter";
            this.aContractLeftFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aContractLeftFooter.Size = new System.Drawing.Size(400, 76);
            this.aContractLeftFooter.TabIndex = 7;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 434);
            this.label31.Name = "label31";
            this.label31.TabIndex = 131;
            this.label31.Text = "右頁尾:";
            // 
            // aContractRightFooter
            // 
            this.aContractRightFooter.Location = new System.Drawing.Point(230, 431);
            this.aContractRightFooter.Multiline = true;
            this.aContractRightFooter.Name = "aContractRightFooter";
            this.aContractRightFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aContractRightFooter.Size = new System.Drawing.Size(400, 76);
            this.aContractRightFooter.TabIndex = 8;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(15, 522);
            this.label32.Name = "label32";
            this.label32.TabIndex = 132;
            this.label32.Text = "頁尾備註:";
            // 
            // aContractFooterNote
            // 
            this.aContractFooterNote.Location = new System.Drawing.Point(230, 519);
            this.aContractFooterNote.Multiline = true;
            this.aContractFooterNote.Name = "aContractFooterNote";
            this.aContractFooterNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aContractFooterNote.Size = new System.Drawing.Size(400, 76);
            this.aContractFooterNote.TabIndex = 9;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 18);
            this.label33.Name = "label33";
            this.label33.TabIndex = 133;
            this.label33.Text = "收費類別:";
            // 
            // aGroupGrid
            // 
            this.aGroupGrid.AllowUserToAddRows = false;
            this.aGroupGrid.AllowUserToDeleteRows = false;
            this.aGroupGrid.AllowUserToResizeRows = false;
            this.aGroupGrid.AutoGenerateColumns = false;
            this.aGroupGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.aGroupGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aGroupCode,
            this.aGroupName});
            this.aGroupGrid.Location = new System.Drawing.Point(230, 15);
            this.aGroupGrid.MultiSelect = false;
            this.aGroupGrid.Name = "aGroupGrid";
            this.aGroupGrid.RowHeadersVisible = false;
            this.aGroupGrid.RowTemplate.Height = 24;
            this.aGroupGrid.Size = new System.Drawing.Size(400, 130);
            this.aGroupGrid.TabIndex = 0;
            // 
            // aGroupCode
            // 
            this.aGroupCode.DataPropertyName = "code";
            this.aGroupCode.HeaderText = "代號";
            this.aGroupCode.Name = "aGroupCode";
            this.aGroupCode.Width = 120;
            // 
            // aGroupName
            // 
            this.aGroupName.DataPropertyName = "name";
            this.aGroupName.HeaderText = "名稱";
            this.aGroupName.Name = "aGroupName";
            this.aGroupName.Width = 250;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(15, 158);
            this.label34.Name = "label34";
            this.label34.TabIndex = 134;
            this.label34.Text = "結餘代號:";
            // 
            // aGroupBalanceCode
            // 
            this.aGroupBalanceCode.Location = new System.Drawing.Point(230, 155);
            this.aGroupBalanceCode.Name = "aGroupBalanceCode";
            this.aGroupBalanceCode.Size = new System.Drawing.Size(400, 28);
            this.aGroupBalanceCode.TabIndex = 1;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(15, 198);
            this.label35.Name = "label35";
            this.label35.TabIndex = 135;
            this.label35.Text = "結餘名稱:";
            // 
            // aGroupBalanceName
            // 
            this.aGroupBalanceName.Location = new System.Drawing.Point(230, 195);
            this.aGroupBalanceName.Name = "aGroupBalanceName";
            this.aGroupBalanceName.Size = new System.Drawing.Size(400, 28);
            this.aGroupBalanceName.TabIndex = 2;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(15, 238);
            this.label36.Name = "label36";
            this.label36.TabIndex = 136;
            this.label36.Text = "系統開始日期:";
            // 
            // aSystemInitDate
            // 
            this.aSystemInitDate.CustomFormat = "yyyy/MM/dd";
            this.aSystemInitDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aSystemInitDate.Location = new System.Drawing.Point(230, 235);
            this.aSystemInitDate.Name = "aSystemInitDate";
            this.aSystemInitDate.Size = new System.Drawing.Size(200, 28);
            this.aSystemInitDate.TabIndex = 3;
            this.aSystemInitDate.ValueChanged += new System.EventHandler(this.OnCOAChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(15, 278);
            this.label37.Name = "label37";
            this.label37.TabIndex = 137;
            this.label37.Text = "按揭科目:";
            // 
            // aCOAMortgage
            // 
            this.aCOAMortgage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOAMortgage.FormattingEnabled = true;
            this.aCOAMortgage.Location = new System.Drawing.Point(230, 275);
            this.aCOAMortgage.Name = "aCOAMortgage";
            this.aCOAMortgage.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aCOAMortgage.Size = new System.Drawing.Size(400, 28);
            this.aCOAMortgage.TabIndex = 4;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(15, 318);
            this.label38.Name = "label38";
            this.label38.TabIndex = 138;
            this.label38.Text = "按揭利息科目:";
            // 
            // aCOAMortgageInterest
            // 
            this.aCOAMortgageInterest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOAMortgageInterest.FormattingEnabled = true;
            this.aCOAMortgageInterest.Location = new System.Drawing.Point(230, 315);
            this.aCOAMortgageInterest.Name = "aCOAMortgageInterest";
            this.aCOAMortgageInterest.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aCOAMortgageInterest.Size = new System.Drawing.Size(400, 28);
            this.aCOAMortgageInterest.TabIndex = 5;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(15, 358);
            this.label39.Name = "label39";
            this.label39.TabIndex = 139;
            this.label39.Text = "地租科目:";
            // 
            // aCOALand
            // 
            this.aCOALand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOALand.FormattingEnabled = true;
            this.aCOALand.Location = new System.Drawing.Point(230, 355);
            this.aCOALand.Name = "aCOALand";
            this.aCOALand.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aCOALand.Size = new System.Drawing.Size(400, 28);
            this.aCOALand.TabIndex = 6;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(15, 398);
            this.label40.Name = "label40";
            this.label40.TabIndex = 140;
            this.label40.Text = "差餉科目:";
            // 
            // aCOARate
            // 
            this.aCOARate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOARate.FormattingEnabled = true;
            this.aCOARate.Location = new System.Drawing.Point(230, 395);
            this.aCOARate.Name = "aCOARate";
            this.aCOARate.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aCOARate.Size = new System.Drawing.Size(400, 28);
            this.aCOARate.TabIndex = 7;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(15, 438);
            this.label41.Name = "label41";
            this.label41.TabIndex = 141;
            this.label41.Text = "管理費科目:";
            // 
            // aCOAFee
            // 
            this.aCOAFee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOAFee.FormattingEnabled = true;
            this.aCOAFee.Location = new System.Drawing.Point(230, 435);
            this.aCOAFee.Name = "aCOAFee";
            this.aCOAFee.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aCOAFee.Size = new System.Drawing.Size(400, 28);
            this.aCOAFee.TabIndex = 8;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(15, 478);
            this.label42.Name = "label42";
            this.label42.TabIndex = 142;
            this.label42.Text = "保險科目:";
            // 
            // aCOAInsurance
            // 
            this.aCOAInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOAInsurance.FormattingEnabled = true;
            this.aCOAInsurance.Location = new System.Drawing.Point(230, 475);
            this.aCOAInsurance.Name = "aCOAInsurance";
            this.aCOAInsurance.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aCOAInsurance.Size = new System.Drawing.Size(400, 28);
            this.aCOAInsurance.TabIndex = 9;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(15, 518);
            this.label43.Name = "label43";
            this.label43.TabIndex = 143;
            this.label43.Text = "水費科目:";
            // 
            // aCOAWater
            // 
            this.aCOAWater.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOAWater.FormattingEnabled = true;
            this.aCOAWater.Location = new System.Drawing.Point(230, 515);
            this.aCOAWater.Name = "aCOAWater";
            this.aCOAWater.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aCOAWater.Size = new System.Drawing.Size(400, 28);
            this.aCOAWater.TabIndex = 10;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(15, 558);
            this.label44.Name = "label44";
            this.label44.TabIndex = 144;
            this.label44.Text = "電費科目:";
            // 
            // aCOAElectric
            // 
            this.aCOAElectric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOAElectric.FormattingEnabled = true;
            this.aCOAElectric.Location = new System.Drawing.Point(230, 555);
            this.aCOAElectric.Name = "aCOAElectric";
            this.aCOAElectric.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aCOAElectric.Size = new System.Drawing.Size(400, 28);
            this.aCOAElectric.TabIndex = 11;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(15, 598);
            this.label45.Name = "label45";
            this.label45.TabIndex = 145;
            this.label45.Text = "本期損益科目:";
            // 
            // aCOAProfitLoss
            // 
            this.aCOAProfitLoss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOAProfitLoss.FormattingEnabled = true;
            this.aCOAProfitLoss.Location = new System.Drawing.Point(230, 595);
            this.aCOAProfitLoss.Name = "aCOAProfitLoss";
            this.aCOAProfitLoss.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aCOAProfitLoss.Size = new System.Drawing.Size(400, 28);
            this.aCOAProfitLoss.TabIndex = 12;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(15, 638);
            this.label46.Name = "label46";
            this.label46.TabIndex = 146;
            this.label46.Text = "保留損益科目:";
            // 
            // aCOARetainedProfitLoss
            // 
            this.aCOARetainedProfitLoss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCOARetainedProfitLoss.FormattingEnabled = true;
            this.aCOARetainedProfitLoss.Location = new System.Drawing.Point(230, 635);
            this.aCOARetainedProfitLoss.Name = "aCOARetainedProfitLoss";
            this.aCOARetainedProfitLoss.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aCOARetainedProfitLoss.Size = new System.Drawing.Size(400, 28);
            this.aCOARetainedProfitLoss.TabIndex = 13;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(15, 18);
            this.label47.Name = "label47";
            this.label47.TabIndex = 147;
            this.label47.Text = "日租項目:";
            // 
            // aDailyAccount
            // 
            this.aDailyAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aDailyAccount.FormattingEnabled = true;
            this.aDailyAccount.Location = new System.Drawing.Point(230, 15);
            this.aDailyAccount.Name = "aDailyAccount";
            this.aDailyAccount.Size = new System.Drawing.Size(400, 28);
            this.aDailyAccount.TabIndex = 0;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(15, 58);
            this.label48.Name = "label48";
            this.label48.TabIndex = 148;
            this.label48.Text = "月租項目:";
            // 
            // aMonthlyAccount
            // 
            this.aMonthlyAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aMonthlyAccount.FormattingEnabled = true;
            this.aMonthlyAccount.Location = new System.Drawing.Point(230, 55);
            this.aMonthlyAccount.Name = "aMonthlyAccount";
            this.aMonthlyAccount.Size = new System.Drawing.Size(400, 28);
            this.aMonthlyAccount.TabIndex = 1;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(15, 98);
            this.label49.Name = "label49";
            this.label49.TabIndex = 149;
            this.label49.Text = "年租項目:";
            // 
            // aYearlyAccount
            // 
            this.aYearlyAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aYearlyAccount.FormattingEnabled = true;
            this.aYearlyAccount.Location = new System.Drawing.Point(230, 95);
            this.aYearlyAccount.Name = "aYearlyAccount";
            this.aYearlyAccount.Size = new System.Drawing.Size(400, 28);
            this.aYearlyAccount.TabIndex = 2;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(15, 138);
            this.label50.Name = "label50";
            this.label50.TabIndex = 150;
            this.label50.Text = "日租按金項目:";
            // 
            // aDailyAccountDeposit
            // 
            this.aDailyAccountDeposit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aDailyAccountDeposit.FormattingEnabled = true;
            this.aDailyAccountDeposit.Location = new System.Drawing.Point(230, 135);
            this.aDailyAccountDeposit.Name = "aDailyAccountDeposit";
            this.aDailyAccountDeposit.Size = new System.Drawing.Size(400, 28);
            this.aDailyAccountDeposit.TabIndex = 3;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(15, 178);
            this.label51.Name = "label51";
            this.label51.TabIndex = 151;
            this.label51.Text = "月租按金項目:";
            // 
            // aMonthlyAccountDeposit
            // 
            this.aMonthlyAccountDeposit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aMonthlyAccountDeposit.FormattingEnabled = true;
            this.aMonthlyAccountDeposit.Location = new System.Drawing.Point(230, 175);
            this.aMonthlyAccountDeposit.Name = "aMonthlyAccountDeposit";
            this.aMonthlyAccountDeposit.Size = new System.Drawing.Size(400, 28);
            this.aMonthlyAccountDeposit.TabIndex = 4;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(15, 218);
            this.label52.Name = "label52";
            this.label52.TabIndex = 152;
            this.label52.Text = "年租按金項目:";
            // 
            // aYearlyAccountDeposit
            // 
            this.aYearlyAccountDeposit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aYearlyAccountDeposit.FormattingEnabled = true;
            this.aYearlyAccountDeposit.Location = new System.Drawing.Point(230, 215);
            this.aYearlyAccountDeposit.Name = "aYearlyAccountDeposit";
            this.aYearlyAccountDeposit.Size = new System.Drawing.Size(400, 28);
            this.aYearlyAccountDeposit.TabIndex = 5;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(15, 258);
            this.label53.Name = "label53";
            this.label53.TabIndex = 153;
            this.label53.Text = "其他收支科目:";
            // 
            // aReportSumCOAOthers
            // 
            this.aReportSumCOAOthers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aReportSumCOAOthers.FormattingEnabled = true;
            this.aReportSumCOAOthers.Location = new System.Drawing.Point(230, 255);
            this.aReportSumCOAOthers.Name = "aReportSumCOAOthers";
            this.aReportSumCOAOthers.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aReportSumCOAOthers.Size = new System.Drawing.Size(400, 28);
            this.aReportSumCOAOthers.TabIndex = 6;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(15, 298);
            this.label54.Name = "label54";
            this.label54.TabIndex = 154;
            this.label54.Text = "維修科目:";
            // 
            // aReportSumCOAMaintenance
            // 
            this.aReportSumCOAMaintenance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aReportSumCOAMaintenance.FormattingEnabled = true;
            this.aReportSumCOAMaintenance.Location = new System.Drawing.Point(230, 295);
            this.aReportSumCOAMaintenance.Name = "aReportSumCOAMaintenance";
            this.aReportSumCOAMaintenance.SelectionChangeCommitted += new System.EventHandler(this.OnCOAChanged);
            this.aReportSumCOAMaintenance.Size = new System.Drawing.Size(400, 28);
            this.aReportSumCOAMaintenance.TabIndex = 7;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(15, 338);
            this.label55.Name = "label55";
            this.label55.TabIndex = 155;
            this.label55.Text = "物業(按揭)欄目:";
            // 
            // aReportSumFlatMortgage
            // 
            this.aReportSumFlatMortgage.Location = new System.Drawing.Point(230, 335);
            this.aReportSumFlatMortgage.Multiline = true;
            this.aReportSumFlatMortgage.Name = "aReportSumFlatMortgage";
            this.aReportSumFlatMortgage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aReportSumFlatMortgage.Size = new System.Drawing.Size(400, 76);
            this.aReportSumFlatMortgage.TabIndex = 8;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(15, 426);
            this.label56.Name = "label56";
            this.label56.TabIndex = 156;
            this.label56.Text = "物業欄目:";
            // 
            // aReportSumFlat
            // 
            this.aReportSumFlat.Location = new System.Drawing.Point(230, 423);
            this.aReportSumFlat.Multiline = true;
            this.aReportSumFlat.Name = "aReportSumFlat";
            this.aReportSumFlat.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aReportSumFlat.Size = new System.Drawing.Size(400, 76);
            this.aReportSumFlat.TabIndex = 9;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(15, 514);
            this.label57.Name = "label57";
            this.label57.TabIndex = 157;
            this.label57.Text = "車位欄目:";
            // 
            // aReportSumCar
            // 
            this.aReportSumCar.Location = new System.Drawing.Point(230, 511);
            this.aReportSumCar.Multiline = true;
            this.aReportSumCar.Name = "aReportSumCar";
            this.aReportSumCar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aReportSumCar.Size = new System.Drawing.Size(400, 76);
            this.aReportSumCar.TabIndex = 10;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(15, 18);
            this.label58.Name = "label58";
            this.label58.TabIndex = 158;
            this.label58.Text = "已租顏色:";
            // 
            // aColorRent
            // 
            this.aColorRent.Location = new System.Drawing.Point(230, 15);
            this.aColorRent.Name = "aColorRent";
            this.aColorRent.Size = new System.Drawing.Size(120, 28);
            this.aColorRent.TabIndex = 0;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(15, 58);
            this.label59.Name = "label59";
            this.label59.TabIndex = 159;
            this.label59.Text = "已繳款顏色:";
            // 
            // aColorPaidRent
            // 
            this.aColorPaidRent.Location = new System.Drawing.Point(230, 55);
            this.aColorPaidRent.Name = "aColorPaidRent";
            this.aColorPaidRent.Size = new System.Drawing.Size(120, 28);
            this.aColorPaidRent.TabIndex = 1;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(15, 98);
            this.label60.Name = "label60";
            this.label60.TabIndex = 160;
            this.label60.Text = "標題字體顏色:";
            // 
            // aColorMainHeaderFore
            // 
            this.aColorMainHeaderFore.Location = new System.Drawing.Point(230, 95);
            this.aColorMainHeaderFore.Name = "aColorMainHeaderFore";
            this.aColorMainHeaderFore.Size = new System.Drawing.Size(120, 28);
            this.aColorMainHeaderFore.TabIndex = 2;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(15, 138);
            this.label61.Name = "label61";
            this.label61.TabIndex = 161;
            this.label61.Text = "標題背景顏色:";
            // 
            // aColorMainHeaderBack
            // 
            this.aColorMainHeaderBack.Location = new System.Drawing.Point(230, 135);
            this.aColorMainHeaderBack.Name = "aColorMainHeaderBack";
            this.aColorMainHeaderBack.Size = new System.Drawing.Size(120, 28);
            this.aColorMainHeaderBack.TabIndex = 3;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(15, 178);
            this.label62.Name = "label62";
            this.label62.TabIndex = 162;
            this.label62.Text = "男客顏色:";
            // 
            // aMaleForeColor
            // 
            this.aMaleForeColor.Location = new System.Drawing.Point(230, 175);
            this.aMaleForeColor.Name = "aMaleForeColor";
            this.aMaleForeColor.Size = new System.Drawing.Size(120, 28);
            this.aMaleForeColor.TabIndex = 4;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(15, 218);
            this.label63.Name = "label63";
            this.label63.TabIndex = 163;
            this.label63.Text = "女客顏色:";
            // 
            // aFemaleForeColor
            // 
            this.aFemaleForeColor.Location = new System.Drawing.Point(230, 215);
            this.aFemaleForeColor.Name = "aFemaleForeColor";
            this.aFemaleForeColor.Size = new System.Drawing.Size(120, 28);
            this.aFemaleForeColor.TabIndex = 5;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(15, 258);
            this.label64.Name = "label64";
            this.label64.TabIndex = 164;
            this.label64.Text = "客戶應付顏色:";
            // 
            // aCustomerPay
            // 
            this.aCustomerPay.Location = new System.Drawing.Point(230, 255);
            this.aCustomerPay.Name = "aCustomerPay";
            this.aCustomerPay.Size = new System.Drawing.Size(120, 28);
            this.aCustomerPay.TabIndex = 6;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(15, 298);
            this.label65.Name = "label65";
            this.label65.TabIndex = 165;
            this.label65.Text = "客戶應付文字:";
            // 
            // aCustomerPayText
            // 
            this.aCustomerPayText.Location = new System.Drawing.Point(230, 295);
            this.aCustomerPayText.Name = "aCustomerPayText";
            this.aCustomerPayText.Size = new System.Drawing.Size(400, 28);
            this.aCustomerPayText.TabIndex = 7;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(15, 338);
            this.label66.Name = "label66";
            this.label66.TabIndex = 166;
            this.label66.Text = "公司應付顏色:";
            // 
            // aCompanyPay
            // 
            this.aCompanyPay.Location = new System.Drawing.Point(230, 335);
            this.aCompanyPay.Name = "aCompanyPay";
            this.aCompanyPay.Size = new System.Drawing.Size(120, 28);
            this.aCompanyPay.TabIndex = 8;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(15, 378);
            this.label67.Name = "label67";
            this.label67.TabIndex = 167;
            this.label67.Text = "公司應付文字:";
            // 
            // aCompanyPayText
            // 
            this.aCompanyPayText.Location = new System.Drawing.Point(230, 375);
            this.aCompanyPayText.Name = "aCompanyPayText";
            this.aCompanyPayText.Size = new System.Drawing.Size(400, 28);
            this.aCompanyPayText.TabIndex = 9;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(15, 18);
            this.label68.Name = "label68";
            this.label68.TabIndex = 168;
            this.label68.Text = "更新間隔(秒):";
            // 
            // aRefreshInterval
            // 
            this.aRefreshInterval.Location = new System.Drawing.Point(230, 15);
            this.aRefreshInterval.Name = "aRefreshInterval";
            this.aRefreshInterval.Size = new System.Drawing.Size(100, 28);
            this.aRefreshInterval.TabIndex = 0;
            this.aRefreshInterval.Text = "0";
            this.aRefreshInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(15, 58);
            this.label69.Name = "label69";
            this.label69.TabIndex = 169;
            this.label69.Text = "半小時進位(分鐘):";
            // 
            // aMinuteCutHalf
            // 
            this.aMinuteCutHalf.Location = new System.Drawing.Point(230, 55);
            this.aMinuteCutHalf.Name = "aMinuteCutHalf";
            this.aMinuteCutHalf.Size = new System.Drawing.Size(100, 28);
            this.aMinuteCutHalf.TabIndex = 1;
            this.aMinuteCutHalf.Text = "0";
            this.aMinuteCutHalf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(15, 98);
            this.label70.Name = "label70";
            this.label70.TabIndex = 170;
            this.label70.Text = "一小時進位(分鐘):";
            // 
            // aMinuteCut
            // 
            this.aMinuteCut.Location = new System.Drawing.Point(230, 95);
            this.aMinuteCut.Name = "aMinuteCut";
            this.aMinuteCut.Size = new System.Drawing.Size(100, 28);
            this.aMinuteCut.TabIndex = 2;
            this.aMinuteCut.Text = "0";
            this.aMinuteCut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(15, 138);
            this.label71.Name = "label71";
            this.label71.TabIndex = 171;
            this.label71.Text = "第二價錢起計(分鐘):";
            // 
            // aMinuteNoCount
            // 
            this.aMinuteNoCount.Location = new System.Drawing.Point(230, 135);
            this.aMinuteNoCount.Name = "aMinuteNoCount";
            this.aMinuteNoCount.Size = new System.Drawing.Size(100, 28);
            this.aMinuteNoCount.TabIndex = 3;
            this.aMinuteNoCount.Text = "0";
            this.aMinuteNoCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(15, 178);
            this.label72.Name = "label72";
            this.label72.TabIndex = 172;
            this.label72.Text = "最少總時數(分鐘):";
            // 
            // aTotalMinMinute
            // 
            this.aTotalMinMinute.Location = new System.Drawing.Point(230, 175);
            this.aTotalMinMinute.Name = "aTotalMinMinute";
            this.aTotalMinMinute.Size = new System.Drawing.Size(100, 28);
            this.aTotalMinMinute.TabIndex = 4;
            this.aTotalMinMinute.Text = "0";
            this.aTotalMinMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(15, 218);
            this.label73.Name = "label73";
            this.label73.TabIndex = 173;
            this.label73.Text = "捨入位數:";
            // 
            // aRoundAmount
            // 
            this.aRoundAmount.Location = new System.Drawing.Point(230, 215);
            this.aRoundAmount.Name = "aRoundAmount";
            this.aRoundAmount.Size = new System.Drawing.Size(100, 28);
            this.aRoundAmount.TabIndex = 5;
            this.aRoundAmount.Text = "0";
            this.aRoundAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(15, 258);
            this.label74.Name = "label74";
            this.label74.TabIndex = 174;
            this.label74.Text = "利是價錢表:";
            // 
            // aPriceInit
            // 
            this.aPriceInit.Location = new System.Drawing.Point(230, 255);
            this.aPriceInit.Name = "aPriceInit";
            this.aPriceInit.Size = new System.Drawing.Size(400, 28);
            this.aPriceInit.TabIndex = 6;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(15, 298);
            this.label75.Name = "label75";
            this.label75.TabIndex = 175;
            this.label75.Text = "車資價錢表:";
            // 
            // aPriceCar
            // 
            this.aPriceCar.Location = new System.Drawing.Point(230, 295);
            this.aPriceCar.Name = "aPriceCar";
            this.aPriceCar.Size = new System.Drawing.Size(400, 28);
            this.aPriceCar.TabIndex = 7;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(15, 338);
            this.label76.Name = "label76";
            this.label76.TabIndex = 176;
            this.label76.Text = "佣金:";
            // 
            // aCommission
            // 
            this.aCommission.Location = new System.Drawing.Point(230, 335);
            this.aCommission.Name = "aCommission";
            this.aCommission.Size = new System.Drawing.Size(400, 28);
            this.aCommission.TabIndex = 8;
            // 
            // aShowCustomerAlias
            // 
            this.aShowCustomerAlias.AutoSize = true;
            this.aShowCustomerAlias.Location = new System.Drawing.Point(15, 375);
            this.aShowCustomerAlias.Name = "aShowCustomerAlias";
            this.aShowCustomerAlias.TabIndex = 9;
            this.aShowCustomerAlias.Text = "顯示客戶別名";
            this.aShowCustomerAlias.UseVisualStyleBackColor = true;
            // 
            // aFloorPlanCheckCustomerExist
            // 
            this.aFloorPlanCheckCustomerExist.AutoSize = true;
            this.aFloorPlanCheckCustomerExist.Location = new System.Drawing.Point(15, 411);
            this.aFloorPlanCheckCustomerExist.Name = "aFloorPlanCheckCustomerExist";
            this.aFloorPlanCheckCustomerExist.TabIndex = 10;
            this.aFloorPlanCheckCustomerExist.Text = "埋枱檢查客戶";
            this.aFloorPlanCheckCustomerExist.UseVisualStyleBackColor = true;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(15, 450);
            this.label77.Name = "label77";
            this.label77.TabIndex = 177;
            this.label77.Text = "新客 QR Code 功能鍵:";
            // 
            // aFunctionQRCodeNewCustomer
            // 
            this.aFunctionQRCodeNewCustomer.Location = new System.Drawing.Point(230, 447);
            this.aFunctionQRCodeNewCustomer.Name = "aFunctionQRCodeNewCustomer";
            this.aFunctionQRCodeNewCustomer.Size = new System.Drawing.Size(400, 28);
            this.aFunctionQRCodeNewCustomer.TabIndex = 11;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(15, 490);
            this.label78.Name = "label78";
            this.label78.TabIndex = 178;
            this.label78.Text = "流動裝置密碼:";
            // 
            // aMobilePassword
            // 
            this.aMobilePassword.Location = new System.Drawing.Point(230, 487);
            this.aMobilePassword.Name = "aMobilePassword";
            this.aMobilePassword.Size = new System.Drawing.Size(400, 28);
            this.aMobilePassword.TabIndex = 12;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(15, 530);
            this.label79.Name = "label79";
            this.label79.TabIndex = 179;
            this.label79.Text = "鍵盤:";
            // 
            // aKeypad
            // 
            this.aKeypad.Location = new System.Drawing.Point(230, 527);
            this.aKeypad.Multiline = true;
            this.aKeypad.Name = "aKeypad";
            this.aKeypad.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aKeypad.Size = new System.Drawing.Size(400, 76);
            this.aKeypad.TabIndex = 13;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(15, 18);
            this.label80.Name = "label80";
            this.label80.TabIndex = 180;
            this.label80.Text = "常用名稱:";
            // 
            // aNameList
            // 
            this.aNameList.Location = new System.Drawing.Point(230, 15);
            this.aNameList.Multiline = true;
            this.aNameList.Name = "aNameList";
            this.aNameList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aNameList.Size = new System.Drawing.Size(400, 76);
            this.aNameList.TabIndex = 0;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(15, 106);
            this.label81.Name = "label81";
            this.label81.TabIndex = 181;
            this.label81.Text = "隱藏名稱:";
            // 
            // aNameListHide
            // 
            this.aNameListHide.Location = new System.Drawing.Point(230, 103);
            this.aNameListHide.Multiline = true;
            this.aNameListHide.Name = "aNameListHide";
            this.aNameListHide.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aNameListHide.Size = new System.Drawing.Size(400, 76);
            this.aNameListHide.TabIndex = 1;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(15, 194);
            this.label82.Name = "label82";
            this.label82.TabIndex = 182;
            this.label82.Text = "名稱欄數:";
            // 
            // aNameColumnCount
            // 
            this.aNameColumnCount.Location = new System.Drawing.Point(230, 191);
            this.aNameColumnCount.Name = "aNameColumnCount";
            this.aNameColumnCount.Size = new System.Drawing.Size(100, 28);
            this.aNameColumnCount.TabIndex = 2;
            this.aNameColumnCount.Text = "0";
            this.aNameColumnCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // aCommandGrid
            // 
            this.aCommandGrid.AllowUserToAddRows = false;
            this.aCommandGrid.AllowUserToDeleteRows = false;
            this.aCommandGrid.AllowUserToResizeRows = false;
            this.aCommandGrid.AutoGenerateColumns = false;
            this.aCommandGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.aCommandGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aCommandKey,
            this.aCommandCaption,
            this.aCommandValue});
            this.aCommandGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aCommandGrid.Location = new System.Drawing.Point(3, 3);
            this.aCommandGrid.MultiSelect = false;
            this.aCommandGrid.Name = "aCommandGrid";
            this.aCommandGrid.RowHeadersVisible = false;
            this.aCommandGrid.RowTemplate.Height = 24;
            this.aCommandGrid.TabIndex = 0;
            // 
            // aCommandKey
            // 
            this.aCommandKey.DataPropertyName = "key";
            this.aCommandKey.HeaderText = "指令";
            this.aCommandKey.Name = "aCommandKey";
            this.aCommandKey.ReadOnly = true;
            this.aCommandKey.Width = 200;
            // 
            // aCommandCaption
            // 
            this.aCommandCaption.DataPropertyName = "caption";
            this.aCommandCaption.HeaderText = "預設名稱";
            this.aCommandCaption.Name = "aCommandCaption";
            this.aCommandCaption.ReadOnly = true;
            this.aCommandCaption.Width = 200;
            // 
            // aCommandValue
            // 
            this.aCommandValue.DataPropertyName = "value";
            this.aCommandValue.HeaderText = "顯示名稱";
            this.aCommandValue.Name = "aCommandValue";
            this.aCommandValue.Width = 300;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(15, 18);
            this.label83.Name = "label83";
            this.label83.TabIndex = 183;
            this.label83.Text = "短訊連結:";
            // 
            // aSMSLink
            // 
            this.aSMSLink.Location = new System.Drawing.Point(230, 15);
            this.aSMSLink.Name = "aSMSLink";
            this.aSMSLink.Size = new System.Drawing.Size(400, 28);
            this.aSMSLink.TabIndex = 0;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(15, 58);
            this.label84.Name = "label84";
            this.label84.TabIndex = 184;
            this.label84.Text = "網上客戶連結:";
            // 
            // aWebClientLink
            // 
            this.aWebClientLink.Location = new System.Drawing.Point(230, 55);
            this.aWebClientLink.Name = "aWebClientLink";
            this.aWebClientLink.Size = new System.Drawing.Size(400, 28);
            this.aWebClientLink.TabIndex = 1;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(15, 98);
            this.label85.Name = "label85";
            this.label85.TabIndex = 185;
            this.label85.Text = "收款短訊:";
            // 
            // aSMSReceipt
            // 
            this.aSMSReceipt.Location = new System.Drawing.Point(230, 95);
            this.aSMSReceipt.Multiline = true;
            this.aSMSReceipt.Name = "aSMSReceipt";
            this.aSMSReceipt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aSMSReceipt.Size = new System.Drawing.Size(400, 76);
            this.aSMSReceipt.TabIndex = 2;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(15, 186);
            this.label86.Name = "label86";
            this.label86.TabIndex = 186;
            this.label86.Text = "通知短訊:";
            // 
            // aSMSNotice
            // 
            this.aSMSNotice.Location = new System.Drawing.Point(230, 183);
            this.aSMSNotice.Multiline = true;
            this.aSMSNotice.Name = "aSMSNotice";
            this.aSMSNotice.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.aSMSNotice.Size = new System.Drawing.Size(400, 76);
            this.aSMSNotice.TabIndex = 3;
            // 
            // aButtonPanel
            // 
            this.aButtonPanel.Controls.Add(this.aOk);
            this.aButtonPanel.Controls.Add(this.aCancel);
            this.aButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aButtonPanel.Location = new System.Drawing.Point(0, 553);
            this.aButtonPanel.Name = "aButtonPanel";
            this.aButtonPanel.Size = new System.Drawing.Size(864, 56);
            this.aButtonPanel.TabIndex = 1;
            // 
            // aOk
            // 
            this.aOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aOk.Caption = "儲存";
            this.aOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aOk.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aOk.Location = new System.Drawing.Point(596, 7);
            this.aOk.Name = "aOk";
            this.aOk.ShortcutKey = System.Windows.Forms.Keys.F4;
            this.aOk.Size = new System.Drawing.Size(124, 42);
            this.aOk.TabIndex = 0;
            this.aOk.Text = "儲存";
            this.aOk.UseVisualStyleBackColor = false;
            this.aOk.WidthCount = 1;
            this.aOk.Click += new System.EventHandler(this.aOk_Click);
            // 
            // aCancel
            // 
            this.aCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aCancel.Caption = "關閉 ESC";
            this.aCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aCancel.Font = new System.Drawing.Font("Microsoft JhengHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aCancel.Location = new System.Drawing.Point(730, 7);
            this.aCancel.Name = "aCancel";
            this.aCancel.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aCancel.Size = new System.Drawing.Size(124, 42);
            this.aCancel.TabIndex = 1;
            this.aCancel.Text = "關閉 ESC";
            this.aCancel.UseVisualStyleBackColor = false;
            this.aCancel.WidthCount = 1;
            this.aCancel.Click += new System.EventHandler(this.aCancel_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 609);
            this.Controls.Add(this.aMainTab);
            this.Controls.Add(this.aButtonPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "其他設定";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SettingsForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.aCommandGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aGroupGrid)).EndInit();
            this.aMainTab.ResumeLayout(false);
            this.aButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl aMainTab;
        private System.Windows.Forms.TabPage aListingPage;
        private System.Windows.Forms.Label label1;
        private rental.Master.ListingCommand aArea;
        private System.Windows.Forms.Label label2;
        private rental.Master.ListingCommand aSalesType;
        private System.Windows.Forms.Label label3;
        private rental.Master.ListingCommand aDepartment;
        private System.Windows.Forms.Label label4;
        private rental.Master.ListingCommand aCustomerType;
        private System.Windows.Forms.TabPage aCompanyPage;
        private System.Windows.Forms.TextBox aCompanyFullName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox aCompanyAddress;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox aCompanyTel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox aCompanyFax;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox aCompanyEmail;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox aPrintCompanyName;
        private System.Windows.Forms.Label label10;
        private memdb.controls.numberinput aYearBefore;
        private System.Windows.Forms.Label label11;
        private memdb.controls.numberinput aYearAfter;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox aImagePath;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage aNumberPage;
        private rental.General.NextNumberControl aInvoiceNumber1;
        private rental.General.NextNumberControl aInvoiceNumber2;
        private rental.General.NextNumberControl aInvoiceNumber3;
        private rental.General.NextNumberControl aContractNumber;
        private rental.General.NextNumberControl aCustomerNumber;
        private System.Windows.Forms.TabPage aPrintPage;
        private System.Windows.Forms.ComboBox aGeneralPrinter;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox aReportPrinter;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox aReportDesigner;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox aReceiptFooter;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox aDebitNoteFooter;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox aDebitNoteDetails;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox aInvoiceRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox aDepositRemark;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox aQRCodeFooter;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox aInvoicePrintQRCode;
        private System.Windows.Forms.CheckBox aPrintHideFeatures;
        private System.Windows.Forms.TabPage aContractPage;
        private System.Windows.Forms.TextBox aContractRemark;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox aContractPayable1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox aContractAccount1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox aContractBank1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox aContractPayable2;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox aContractAccount2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox aContractBank2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox aContractLeftFooter;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox aContractRightFooter;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox aContractFooterNote;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TabPage aAccountPage;
        private System.Windows.Forms.DataGridView aGroupGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn aGroupCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn aGroupName;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox aGroupBalanceCode;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox aGroupBalanceName;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.DateTimePicker aSystemInitDate;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox aCOAMortgage;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox aCOAMortgageInterest;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox aCOALand;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox aCOARate;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox aCOAFee;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox aCOAInsurance;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox aCOAWater;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox aCOAElectric;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox aCOAProfitLoss;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox aCOARetainedProfitLoss;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TabPage aReportPage;
        private System.Windows.Forms.ComboBox aDailyAccount;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox aMonthlyAccount;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox aYearlyAccount;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox aDailyAccountDeposit;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox aMonthlyAccountDeposit;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox aYearlyAccountDeposit;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox aReportSumCOAOthers;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox aReportSumCOAMaintenance;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox aReportSumFlatMortgage;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox aReportSumFlat;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox aReportSumCar;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TabPage aColorPage;
        private DevExpress.XtraEditors.ColorPickEdit aColorRent;
        private System.Windows.Forms.Label label58;
        private DevExpress.XtraEditors.ColorPickEdit aColorPaidRent;
        private System.Windows.Forms.Label label59;
        private DevExpress.XtraEditors.ColorPickEdit aColorMainHeaderFore;
        private System.Windows.Forms.Label label60;
        private DevExpress.XtraEditors.ColorPickEdit aColorMainHeaderBack;
        private System.Windows.Forms.Label label61;
        private DevExpress.XtraEditors.ColorPickEdit aMaleForeColor;
        private System.Windows.Forms.Label label62;
        private DevExpress.XtraEditors.ColorPickEdit aFemaleForeColor;
        private System.Windows.Forms.Label label63;
        private DevExpress.XtraEditors.ColorPickEdit aCustomerPay;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox aCustomerPayText;
        private System.Windows.Forms.Label label65;
        private DevExpress.XtraEditors.ColorPickEdit aCompanyPay;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox aCompanyPayText;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TabPage aFloorPlanPage;
        private memdb.controls.numberinput aRefreshInterval;
        private System.Windows.Forms.Label label68;
        private memdb.controls.numberinput aMinuteCutHalf;
        private System.Windows.Forms.Label label69;
        private memdb.controls.numberinput aMinuteCut;
        private System.Windows.Forms.Label label70;
        private memdb.controls.numberinput aMinuteNoCount;
        private System.Windows.Forms.Label label71;
        private memdb.controls.numberinput aTotalMinMinute;
        private System.Windows.Forms.Label label72;
        private memdb.controls.numberinput aRoundAmount;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox aPriceInit;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox aPriceCar;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox aCommission;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.CheckBox aShowCustomerAlias;
        private System.Windows.Forms.CheckBox aFloorPlanCheckCustomerExist;
        private System.Windows.Forms.TextBox aFunctionQRCodeNewCustomer;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox aMobilePassword;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox aKeypad;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TabPage aNamePage;
        private System.Windows.Forms.TextBox aNameList;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox aNameListHide;
        private System.Windows.Forms.Label label81;
        private memdb.controls.numberinput aNameColumnCount;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TabPage aCommandPage;
        private System.Windows.Forms.DataGridView aCommandGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn aCommandKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn aCommandCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn aCommandValue;
        private System.Windows.Forms.TabPage aSMSPage;
        private System.Windows.Forms.TextBox aSMSLink;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox aWebClientLink;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox aSMSReceipt;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox aSMSNotice;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Panel aButtonPanel;
        private memdb.controls.button aOk;
        private memdb.controls.button aCancel;
    }
}
