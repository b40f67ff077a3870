using DevExpress.Data.Async.Helpers;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using rental.General;
using memdb;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace rental.Master
{
	public partial class FlatEdit : UserControl
	{
		/// <summary>
		/// Designer layout; handlers wired here (OnRefreshTotal on sizes and per-area rates) must
		/// exist in the other partial file.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlatEdit));
			this.aContract = new System.Windows.Forms.TextBox();
			this.aCode = new System.Windows.Forms.TextBox();
			this.aArea = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.aCustomeOtherName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.aFloor = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.aBlock = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.aNumber = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.aStartDate = new System.Windows.Forms.DateTimePicker();
			this.aEndDate = new System.Windows.Forms.DateTimePicker();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.aCustomerName = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.aCustomeOtherName2 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.aRemark = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.aCompany = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.aTelephone = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.aAddress1 = new System.Windows.Forms.TextBox();
			this.aAddress2 = new System.Windows.Forms.TextBox();
			this.aAddress3 = new System.Windows.Forms.TextBox();
			this.aAccount = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.aAutopay = new System.Windows.Forms.CheckBox();
			this.label31 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.aAverageManage = new memdb.controls.numberinput();
			this.aAverageRent = new memdb.controls.numberinput();
			this.label27 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.aManage = new memdb.controls.numberinput();
			this.aRental = new memdb.controls.numberinput();
			this.aRentalSize2 = new memdb.controls.numberinput();
			this.aManageSize2 = new memdb.controls.numberinput();
			this.aRentalSize1 = new memdb.controls.numberinput();
			this.aManageSize1 = new memdb.controls.numberinput();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.aContactTabPage = new System.Windows.Forms.TabPage();
			this.aContact = new System.Windows.Forms.DataGridView();
			this.aContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.aContactDepartment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.aContactTel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.aContactAdd = new memdb.controls.button();
			this.aContactDelete = new memdb.controls.button();
			this.aContactEdit = new memdb.controls.button();
			this.aAutoPaidTabPage = new System.Windows.Forms.TabPage();
			this.aRules = new rental.Master.RulesGridControl();
			this.aCostTabPage = new System.Windows.Forms.TabPage();
			this.aCost = new rental.Master.CostGridControl();
			this.aFileTabPage = new System.Windows.Forms.TabPage();
			this.aFileGrid = new rental.General.FileGridControl();
			this.aPaymentTabPage = new System.Windows.Forms.TabPage();
			this.aPaymentGrid = new rental.Master.PaymentGridControl();
			this.label4 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.aExtraPanel = new System.Windows.Forms.Panel();
			this.aElectric = new memdb.controls.numberinput();
			this.aMaxLimit = new memdb.controls.numberinput();
			this.aIncrease = new memdb.controls.numberinput();
			this.aYears = new memdb.controls.numberinput();
			this.aWidth = new memdb.controls.numberinput();
			this.aLenght = new memdb.controls.numberinput();
			this.aSize2 = new memdb.controls.numberinput();
			this.aSize1 = new memdb.controls.numberinput();
			this.aStopRent = new System.Windows.Forms.CheckBox();
			this.aStatus = new System.Windows.Forms.Label();
			this.aOwner = new System.Windows.Forms.ComboBox();
			this.label36 = new System.Windows.Forms.Label();
			this.aSalesType = new rental.Master.ListingCommand();
			this.aMainCaptionEdit = new rental.General.CaptionEdit();
			this.aOwner2 = new System.Windows.Forms.ComboBox();
			this.label37 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.aCode2 = new System.Windows.Forms.TextBox();
			this.aMainTab = new DevExpress.XtraTab.XtraTabControl();
			this.aFlatTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.aDateAudit = new System.Windows.Forms.DateTimePicker();
			this.label67 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.aDateRegister = new System.Windows.Forms.DateTimePicker();
			this.aEmail = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.aCompnayFax = new System.Windows.Forms.TextBox();
			this.label65 = new System.Windows.Forms.Label();
			this.aCarTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.aCarMainTab = new System.Windows.Forms.TabControl();
			this.aCarInfoTabPage = new System.Windows.Forms.TabPage();
			this.aCarContractTabPage = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.aAddContract = new memdb.controls.button();
			this.aDeleteContract = new memdb.controls.button();
			this.aEditContract = new memdb.controls.button();
			this.aMortgageTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.aMortgageDone = new System.Windows.Forms.CheckBox();
			this.label60 = new System.Windows.Forms.Label();
			this.aMortgagePrice = new memdb.controls.numberinput();
			this.label58 = new System.Windows.Forms.Label();
			this.aMortgageMonthlyPaymentGroup = new System.Windows.Forms.GroupBox();
			this.aMortgageMonthPeriod = new System.Windows.Forms.TextBox();
			this.label59 = new System.Windows.Forms.Label();
			this.aMortgageMonthTotal = new memdb.controls.numberinput();
			this.label56 = new System.Windows.Forms.Label();
			this.aMortgageMonthOutstanding = new memdb.controls.numberinput();
			this.label55 = new System.Windows.Forms.Label();
			this.aMortgageMonthPaid = new memdb.controls.numberinput();
			this.label57 = new System.Windows.Forms.Label();
			this.aMortgageInsuranceGroup = new System.Windows.Forms.GroupBox();
			this.aInsuranceTab = new System.Windows.Forms.TabControl();
			this.aInsuranceGeneral = new System.Windows.Forms.TabPage();
			this.label51 = new System.Windows.Forms.Label();
			this.aMortgageInsPolicy = new System.Windows.Forms.TextBox();
			this.label54 = new System.Windows.Forms.Label();
			this.aMortgageInsNo = new System.Windows.Forms.TextBox();
			this.aMortgageInsPrice = new memdb.controls.numberinput();
			this.label53 = new System.Windows.Forms.Label();
			this.aMortgageInsEndDate = new System.Windows.Forms.DateTimePicker();
			this.label52 = new System.Windows.Forms.Label();
			this.aInsuranceFire = new System.Windows.Forms.TabPage();
			this.label61 = new System.Windows.Forms.Label();
			this.aFirePolicy = new System.Windows.Forms.TextBox();
			this.label62 = new System.Windows.Forms.Label();
			this.aFireNo = new System.Windows.Forms.TextBox();
			this.aFirePrice = new memdb.controls.numberinput();
			this.label63 = new System.Windows.Forms.Label();
			this.aFireEndDate = new System.Windows.Forms.DateTimePicker();
			this.label64 = new System.Windows.Forms.Label();
			this.aMortgageInterest = new memdb.controls.numberinput();
			this.label47 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.aMortgageEndDate = new System.Windows.Forms.DateTimePicker();
			this.aMortgagePeriod = new memdb.controls.numberinput();
			this.label45 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.aMortgageLoan = new memdb.controls.numberinput();
			this.label43 = new System.Windows.Forms.Label();
			this.aMortgageAccount = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.aMortgageNo = new System.Windows.Forms.TextBox();
			this.aMortgagePaymentGroup = new System.Windows.Forms.GroupBox();
			this.aMortgageRate = new memdb.controls.numberinput();
			this.label48 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.aMortgageLand = new memdb.controls.numberinput();
			this.label50 = new System.Windows.Forms.Label();
			this.aMortgageFee = new memdb.controls.numberinput();
			this.aBank = new rental.Master.ListingCommand();
			this.aExtraTab = new System.Windows.Forms.TabControl();
			this.aRemarkTabPage = new System.Windows.Forms.TabPage();
			this.aFullAddressTabPage = new System.Windows.Forms.TabPage();
			this.aFullAddress = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.aContactTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.aContact)).BeginInit();
			this.panel1.SuspendLayout();
			this.aAutoPaidTabPage.SuspendLayout();
			this.aCostTabPage.SuspendLayout();
			this.aFileTabPage.SuspendLayout();
			this.aPaymentTabPage.SuspendLayout();
			this.aExtraPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.aMainTab)).BeginInit();
			this.aMainTab.SuspendLayout();
			this.aFlatTabPage.SuspendLayout();
			this.aCarTabPage.SuspendLayout();
			this.aCarMainTab.SuspendLayout();
			this.aCarInfoTabPage.SuspendLayout();
			this.aCarContractTabPage.SuspendLayout();
			this.panel2.SuspendLayout();
			this.aMortgageTabPage.SuspendLayout();
			this.aMortgageMonthlyPaymentGroup.SuspendLayout();
			this.aMortgageInsuranceGroup.SuspendLayout();
			this.aInsuranceTab.SuspendLayout();
			this.aInsuranceGeneral.SuspendLayout();
			this.aInsuranceFire.SuspendLayout();
			this.aMortgagePaymentGroup.SuspendLayout();
			this.aExtraTab.SuspendLayout();
			this.aRemarkTabPage.SuspendLayout();
			this.aFullAddressTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// aContract
			// 
			this.aContract.Location = new System.Drawing.Point(738, 11);
			this.aContract.Name = "aContract";
			this.aContract.Size = new System.Drawing.Size(151, 28);
			this.aContract.TabIndex = 2;
			// 
			// aCode
			// 
			this.aCode.Location = new System.Drawing.Point(490, 11);
			this.aCode.Name = "aCode";
			this.aCode.Size = new System.Drawing.Size(163, 28);
			this.aCode.TabIndex = 1;
			// 
			// aArea
			// 
			this.aArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.aArea.FormattingEnabled = true;
			this.aArea.Location = new System.Drawing.Point(67, 11);
			this.aArea.Name = "aArea";
			this.aArea.Size = new System.Drawing.Size(329, 28);
			this.aArea.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(659, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 20);
			this.label3.TabIndex = 11;
			this.label3.Text = "租約號碼:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(415, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 20);
			this.label2.TabIndex = 10;
			this.label2.Text = "物業號:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 20);
			this.label1.TabIndex = 9;
			this.label1.Text = "大廈:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(14, 203);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(87, 20);
			this.label5.TabIndex = 11;
			this.label5.Text = "名稱(英文):";
			// 
			// aCustomeOtherName
			// 
			this.aCustomeOtherName.Location = new System.Drawing.Point(113, 199);
			this.aCustomeOtherName.Name = "aCustomeOtherName";
			this.aCustomeOtherName.Size = new System.Drawing.Size(124, 28);
			this.aCustomeOtherName.TabIndex = 17;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(14, 46);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(29, 20);
			this.label6.TabIndex = 11;
			this.label6.Text = "幢:";
			// 
			// aFloor
			// 
			this.aFloor.Location = new System.Drawing.Point(185, 42);
			this.aFloor.Name = "aFloor";
			this.aFloor.Size = new System.Drawing.Size(75, 28);
			this.aFloor.TabIndex = 4;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(271, 46);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(45, 20);
			this.label7.TabIndex = 11;
			this.label7.Text = "物業:";
			// 
			// aBlock
			// 
			this.aBlock.Location = new System.Drawing.Point(321, 42);
			this.aBlock.Name = "aBlock";
			this.aBlock.Size = new System.Drawing.Size(75, 28);
			this.aBlock.TabIndex = 5;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(148, 46);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(29, 20);
			this.label8.TabIndex = 11;
			this.label8.Text = "樓:";
			// 
			// aNumber
			// 
			this.aNumber.Location = new System.Drawing.Point(67, 42);
			this.aNumber.Name = "aNumber";
			this.aNumber.Size = new System.Drawing.Size(75, 28);
			this.aNumber.TabIndex = 3;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(14, 77);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(77, 20);
			this.label9.TabIndex = 11;
			this.label9.Text = "套內面積:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(242, 77);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(109, 20);
			this.label10.TabIndex = 11;
			this.label10.Text = "分攤公用面積:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(593, 77);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(25, 20);
			this.label11.TabIndex = 11;
			this.label11.Text = "長";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(180, 77);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(57, 20);
			this.label12.TabIndex = 11;
			this.label12.Text = "平方米";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(440, 77);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(57, 20);
			this.label13.TabIndex = 11;
			this.label13.Text = "平方米";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(704, 77);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(25, 20);
			this.label14.TabIndex = 11;
			this.label14.Text = "寬";
			// 
			// aStartDate
			// 
			this.aStartDate.CustomFormat = "yyyy/MM/dd";
			this.aStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.aStartDate.Location = new System.Drawing.Point(113, 103);
			this.aStartDate.Name = "aStartDate";
			this.aStartDate.Size = new System.Drawing.Size(138, 28);
			this.aStartDate.TabIndex = 11;
			this.aStartDate.ValueChanged += new System.EventHandler(this.aStartDate_ValueChanged);
			// 
			// aEndDate
			// 
			this.aEndDate.CustomFormat = "yyyy/MM/dd";
			this.aEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.aEndDate.Location = new System.Drawing.Point(296, 103);
			this.aEndDate.Name = "aEndDate";
			this.aEndDate.Size = new System.Drawing.Size(138, 28);
			this.aEndDate.TabIndex = 12;
			this.aEndDate.ValueChanged += new System.EventHandler(this.aEndDate_ValueChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(14, 107);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(45, 20);
			this.label15.TabIndex = 11;
			this.label15.Text = "租期:";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(262, 106);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(25, 20);
			this.label16.TabIndex = 11;
			this.label16.Text = "至";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(440, 106);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(25, 20);
			this.label17.TabIndex = 16;
			this.label17.Text = "共";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(14, 172);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(87, 20);
			this.label18.TabIndex = 11;
			this.label18.Text = "名稱(中文):";
			// 
			// aCustomerName
			// 
			this.aCustomerName.Location = new System.Drawing.Point(113, 168);
			this.aCustomerName.Name = "aCustomerName";
			this.aCustomerName.Size = new System.Drawing.Size(321, 28);
			this.aCustomerName.TabIndex = 16;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(243, 203);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(55, 20);
			this.label19.TabIndex = 11;
			this.label19.Text = "(其他):";
			// 
			// aCustomeOtherName2
			// 
			this.aCustomeOtherName2.Location = new System.Drawing.Point(303, 199);
			this.aCustomeOtherName2.Name = "aCustomeOtherName2";
			this.aCustomeOtherName2.Size = new System.Drawing.Size(131, 28);
			this.aCustomeOtherName2.TabIndex = 18;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(14, 236);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(77, 20);
			this.label20.TabIndex = 11;
			this.label20.Text = "聯絡地址:";
			// 
			// aRemark
			// 
			this.aRemark.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aRemark.Location = new System.Drawing.Point(3, 3);
			this.aRemark.Multiline = true;
			this.aRemark.Name = "aRemark";
			this.aRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.aRemark.Size = new System.Drawing.Size(280, 169);
			this.aRemark.TabIndex = 2;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(812, 50);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(77, 20);
			this.label21.TabIndex = 10;
			this.label21.Text = "物業門牌:";
			this.label21.Visible = false;
			// 
			// aCompany
			// 
			this.aCompany.Location = new System.Drawing.Point(850, 51);
			this.aCompany.Name = "aCompany";
			this.aCompany.Size = new System.Drawing.Size(135, 28);
			this.aCompany.TabIndex = 22;
			this.aCompany.Visible = false;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(668, 139);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(77, 20);
			this.label22.TabIndex = 10;
			this.label22.Text = "聯絡電話:";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(415, 45);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(77, 20);
			this.label23.TabIndex = 10;
			this.label23.Text = "銷售類別:";
			// 
			// aTelephone
			// 
			this.aTelephone.Location = new System.Drawing.Point(753, 135);
			this.aTelephone.Name = "aTelephone";
			this.aTelephone.Size = new System.Drawing.Size(138, 28);
			this.aTelephone.TabIndex = 23;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(8, 29);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(91, 20);
			this.label24.TabIndex = 10;
			this.label24.Text = "租金: (套內)";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(223, 29);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(107, 20);
			this.label26.TabIndex = 10;
			this.label26.Text = "管理費: (套內)";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(3, 12);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(91, 20);
			this.label28.TabIndex = 10;
			this.label28.Text = "電費: (每度)";
			// 
			// aAddress1
			// 
			this.aAddress1.Location = new System.Drawing.Point(113, 232);
			this.aAddress1.Name = "aAddress1";
			this.aAddress1.Size = new System.Drawing.Size(321, 28);
			this.aAddress1.TabIndex = 19;
			// 
			// aAddress2
			// 
			this.aAddress2.Location = new System.Drawing.Point(113, 263);
			this.aAddress2.Name = "aAddress2";
			this.aAddress2.Size = new System.Drawing.Size(321, 28);
			this.aAddress2.TabIndex = 20;
			// 
			// aAddress3
			// 
			this.aAddress3.Location = new System.Drawing.Point(113, 295);
			this.aAddress3.Name = "aAddress3";
			this.aAddress3.Size = new System.Drawing.Size(321, 28);
			this.aAddress3.TabIndex = 21;
			// 
			// aAccount
			// 
			this.aAccount.Location = new System.Drawing.Point(156, 43);
			this.aAccount.Name = "aAccount";
			this.aAccount.Size = new System.Drawing.Size(152, 28);
			this.aAccount.TabIndex = 26;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(103, 46);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(45, 20);
			this.label30.TabIndex = 11;
			this.label30.Text = "戶口:";
			// 
			// aAutopay
			// 
			this.aAutopay.AutoSize = true;
			this.aAutopay.Location = new System.Drawing.Point(6, 43);
			this.aAutopay.Name = "aAutopay";
			this.aAutopay.Size = new System.Drawing.Size(92, 24);
			this.aAutopay.TabIndex = 21;
			this.aAutopay.Text = "自動轉賬";
			this.aAutopay.UseVisualStyleBackColor = true;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(311, 44);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(45, 20);
			this.label31.TabIndex = 10;
			this.label31.Text = "上限:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label34);
			this.groupBox1.Controls.Add(this.label35);
			this.groupBox1.Controls.Add(this.aAverageManage);
			this.groupBox1.Controls.Add(this.aAverageRent);
			this.groupBox1.Controls.Add(this.label27);
			this.groupBox1.Controls.Add(this.label25);
			this.groupBox1.Controls.Add(this.label39);
			this.groupBox1.Controls.Add(this.label38);
			this.groupBox1.Controls.Add(this.label24);
			this.groupBox1.Controls.Add(this.label26);
			this.groupBox1.Controls.Add(this.aManage);
			this.groupBox1.Controls.Add(this.aRental);
			this.groupBox1.Controls.Add(this.aRentalSize2);
			this.groupBox1.Controls.Add(this.aManageSize2);
			this.groupBox1.Controls.Add(this.aRentalSize1);
			this.groupBox1.Controls.Add(this.aManageSize1);
			this.groupBox1.Location = new System.Drawing.Point(443, 236);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(453, 89);
			this.groupBox1.TabIndex = 24;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "每平方";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(223, 127);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(109, 20);
			this.label34.TabIndex = 13;
			this.label34.Text = "每平方管理費:";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(8, 127);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(93, 20);
			this.label35.TabIndex = 14;
			this.label35.Text = "每平方租金:";
			// 
			// aAverageManage
			// 
			this.aAverageManage.Enabled = false;
			this.aAverageManage.Location = new System.Drawing.Point(344, 122);
			this.aAverageManage.Name = "aAverageManage";
			this.aAverageManage.Size = new System.Drawing.Size(102, 28);
			this.aAverageManage.TabIndex = 7;
			this.aAverageManage.Text = "0";
			this.aAverageManage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aAverageRent
			// 
			this.aAverageRent.Enabled = false;
			this.aAverageRent.Location = new System.Drawing.Point(113, 122);
			this.aAverageRent.Name = "aAverageRent";
			this.aAverageRent.Size = new System.Drawing.Size(104, 28);
			this.aAverageRent.TabIndex = 3;
			this.aAverageRent.Text = "0";
			this.aAverageRent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(223, 94);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(77, 20);
			this.label27.TabIndex = 10;
			this.label27.Text = "管理費共:";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(8, 94);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(61, 20);
			this.label25.TabIndex = 10;
			this.label25.Text = "租金共:";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(8, 61);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(91, 20);
			this.label39.TabIndex = 10;
			this.label39.Text = "租金: (分攤)";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(223, 61);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(107, 20);
			this.label38.TabIndex = 10;
			this.label38.Text = "管理費: (分攤)";
			// 
			// aManage
			// 
			this.aManage.Enabled = false;
			this.aManage.Location = new System.Drawing.Point(344, 90);
			this.aManage.Name = "aManage";
			this.aManage.Size = new System.Drawing.Size(102, 28);
			this.aManage.TabIndex = 6;
			this.aManage.Text = "0";
			this.aManage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aRental
			// 
			this.aRental.Enabled = false;
			this.aRental.Location = new System.Drawing.Point(113, 90);
			this.aRental.Name = "aRental";
			this.aRental.Size = new System.Drawing.Size(102, 28);
			this.aRental.TabIndex = 2;
			this.aRental.Text = "0";
			this.aRental.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aRentalSize2
			// 
			this.aRentalSize2.Location = new System.Drawing.Point(113, 57);
			this.aRentalSize2.Name = "aRentalSize2";
			this.aRentalSize2.Size = new System.Drawing.Size(102, 28);
			this.aRentalSize2.TabIndex = 1;
			this.aRentalSize2.Text = "0";
			this.aRentalSize2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aRentalSize2.TextChanged += new System.EventHandler(this.OnRefreshTotal);
			// 
			// aManageSize2
			// 
			this.aManageSize2.Location = new System.Drawing.Point(344, 57);
			this.aManageSize2.Name = "aManageSize2";
			this.aManageSize2.Size = new System.Drawing.Size(102, 28);
			this.aManageSize2.TabIndex = 5;
			this.aManageSize2.Text = "0";
			this.aManageSize2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aManageSize2.TextChanged += new System.EventHandler(this.OnRefreshTotal);
			// 
			// aRentalSize1
			// 
			this.aRentalSize1.Location = new System.Drawing.Point(113, 25);
			this.aRentalSize1.Name = "aRentalSize1";
			this.aRentalSize1.Size = new System.Drawing.Size(102, 28);
			this.aRentalSize1.TabIndex = 0;
			this.aRentalSize1.Text = "0";
			this.aRentalSize1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aRentalSize1.TextChanged += new System.EventHandler(this.OnRefreshTotal);
			// 
			// aManageSize1
			// 
			this.aManageSize1.Location = new System.Drawing.Point(344, 25);
			this.aManageSize1.Name = "aManageSize1";
			this.aManageSize1.Size = new System.Drawing.Size(102, 28);
			this.aManageSize1.TabIndex = 4;
			this.aManageSize1.Text = "0";
			this.aManageSize1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aManageSize1.TextChanged += new System.EventHandler(this.OnRefreshTotal);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.aContactTabPage);
			this.tabControl1.Controls.Add(this.aAutoPaidTabPage);
			this.tabControl1.Controls.Add(this.aCostTabPage);
			this.tabControl1.Controls.Add(this.aFileTabPage);
			this.tabControl1.Controls.Add(this.aPaymentTabPage);
			this.tabControl1.Location = new System.Drawing.Point(3, 381);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(609, 240);
			this.tabControl1.TabIndex = 1;
			// 
			// aContactTabPage
			// 
			this.aContactTabPage.Controls.Add(this.aContact);
			this.aContactTabPage.Controls.Add(this.panel1);
			this.aContactTabPage.Location = new System.Drawing.Point(4, 29);
			this.aContactTabPage.Name = "aContactTabPage";
			this.aContactTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.aContactTabPage.Size = new System.Drawing.Size(601, 207);
			this.aContactTabPage.TabIndex = 0;
			this.aContactTabPage.Text = "聯絡人";
			this.aContactTabPage.UseVisualStyleBackColor = true;
			// 
			// aContact
			// 
			this.aContact.AllowUserToAddRows = false;
			this.aContact.AllowUserToDeleteRows = false;
			this.aContact.AllowUserToResizeRows = false;
			this.aContact.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.aContact.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.aContactName,
            this.aContactDepartment,
            this.aContactTel});
			this.aContact.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aContact.Location = new System.Drawing.Point(3, 3);
			this.aContact.MultiSelect = false;
			this.aContact.Name = "aContact";
			this.aContact.ReadOnly = true;
			this.aContact.RowHeadersVisible = false;
			this.aContact.RowTemplate.Height = 24;
			this.aContact.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.aContact.Size = new System.Drawing.Size(595, 160);
			this.aContact.TabIndex = 0;
			this.aContact.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.aContact_CellDoubleClick);
			// 
			// aContactName
			// 
			this.aContactName.HeaderText = "新聯絡人";
			this.aContactName.Name = "aContactName";
			this.aContactName.ReadOnly = true;
			this.aContactName.Width = 250;
			// 
			// aContactDepartment
			// 
			this.aContactDepartment.HeaderText = "部門";
			this.aContactDepartment.Name = "aContactDepartment";
			this.aContactDepartment.ReadOnly = true;
			// 
			// aContactTel
			// 
			this.aContactTel.HeaderText = "電話";
			this.aContactTel.Name = "aContactTel";
			this.aContactTel.ReadOnly = true;
			this.aContactTel.Width = 150;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.aContactAdd);
			this.panel1.Controls.Add(this.aContactDelete);
			this.panel1.Controls.Add(this.aContactEdit);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(3, 163);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(595, 41);
			this.panel1.TabIndex = 1;
			// 
			// aContactAdd
			// 
			this.aContactAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aContactAdd.BackgroundImage")));
			this.aContactAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.aContactAdd.Caption = "加入";
			this.aContactAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.aContactAdd.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aContactAdd.Image = global::rental.Properties.Resources.insert;
			this.aContactAdd.Key = null;
			this.aContactAdd.Location = new System.Drawing.Point(3, 7);
			this.aContactAdd.Name = "aContactAdd";
			this.aContactAdd.ShortcutKey = System.Windows.Forms.Keys.None;
			this.aContactAdd.Size = new System.Drawing.Size(80, 30);
			this.aContactAdd.TabIndex = 0;
			this.aContactAdd.TabStop = false;
			this.aContactAdd.Text = "加入";
			this.aContactAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.aContactAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.aContactAdd.UseVisualStyleBackColor = false;
			this.aContactAdd.WidthCount = 1;
			this.aContactAdd.Click += new System.EventHandler(this.aContactAdd_Click);
			// 
			// aContactDelete
			// 
			this.aContactDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aContactDelete.BackgroundImage")));
			this.aContactDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.aContactDelete.Caption = "刪除";
			this.aContactDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.aContactDelete.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aContactDelete.Image = global::rental.Properties.Resources.delete;
			this.aContactDelete.Key = null;
			this.aContactDelete.Location = new System.Drawing.Point(175, 7);
			this.aContactDelete.Name = "aContactDelete";
			this.aContactDelete.ShortcutKey = System.Windows.Forms.Keys.None;
			this.aContactDelete.Size = new System.Drawing.Size(80, 30);
			this.aContactDelete.TabIndex = 2;
			this.aContactDelete.TabStop = false;
			this.aContactDelete.Text = "刪除";
			this.aContactDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.aContactDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.aContactDelete.UseVisualStyleBackColor = false;
			this.aContactDelete.WidthCount = 1;
			this.aContactDelete.Click += new System.EventHandler(this.aContactDelete_Click);
			// 
			// aContactEdit
			// 
			this.aContactEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aContactEdit.BackgroundImage")));
			this.aContactEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.aContactEdit.Caption = "更改";
			this.aContactEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.aContactEdit.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aContactEdit.Image = global::rental.Properties.Resources.edit;
			this.aContactEdit.Key = null;
			this.aContactEdit.Location = new System.Drawing.Point(89, 7);
			this.aContactEdit.Name = "aContactEdit";
			this.aContactEdit.ShortcutKey = System.Windows.Forms.Keys.None;
			this.aContactEdit.Size = new System.Drawing.Size(80, 30);
			this.aContactEdit.TabIndex = 1;
			this.aContactEdit.TabStop = false;
			this.aContactEdit.Text = "更改";
			this.aContactEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.aContactEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.aContactEdit.UseVisualStyleBackColor = false;
			this.aContactEdit.WidthCount = 1;
			this.aContactEdit.Click += new System.EventHandler(this.aContactEdit_Click);
			// 
			// aAutoPaidTabPage
			// 
			this.aAutoPaidTabPage.Controls.Add(this.aRules);
			this.aAutoPaidTabPage.Location = new System.Drawing.Point(4, 22);
			this.aAutoPaidTabPage.Name = "aAutoPaidTabPage";
			this.aAutoPaidTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.aAutoPaidTabPage.Size = new System.Drawing.Size(601, 214);
			this.aAutoPaidTabPage.TabIndex = 1;
			this.aAutoPaidTabPage.Text = "自動生成費用";
			this.aAutoPaidTabPage.UseVisualStyleBackColor = true;
			// 
			// aRules
			// 
			this.aRules.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aRules.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aRules.Location = new System.Drawing.Point(3, 3);
			this.aRules.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.aRules.Name = "aRules";
			this.aRules.Size = new System.Drawing.Size(595, 208);
			this.aRules.TabIndex = 0;
			// 
			// aCostTabPage
			// 
			this.aCostTabPage.Controls.Add(this.aCost);
			this.aCostTabPage.Location = new System.Drawing.Point(4, 22);
			this.aCostTabPage.Name = "aCostTabPage";
			this.aCostTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.aCostTabPage.Size = new System.Drawing.Size(601, 214);
			this.aCostTabPage.TabIndex = 2;
			this.aCostTabPage.Text = "維修成本";
			this.aCostTabPage.UseVisualStyleBackColor = true;
			// 
			// aCost
			// 
			this.aCost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aCost.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aCost.Location = new System.Drawing.Point(3, 3);
			this.aCost.Margin = new System.Windows.Forms.Padding(5);
			this.aCost.Name = "aCost";
			this.aCost.Size = new System.Drawing.Size(595, 208);
			this.aCost.TabIndex = 0;
			// 
			// aFileTabPage
			// 
			this.aFileTabPage.Controls.Add(this.aFileGrid);
			this.aFileTabPage.Location = new System.Drawing.Point(4, 22);
			this.aFileTabPage.Name = "aFileTabPage";
			this.aFileTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.aFileTabPage.Size = new System.Drawing.Size(601, 214);
			this.aFileTabPage.TabIndex = 3;
			this.aFileTabPage.Text = "相關檔案";
			this.aFileTabPage.UseVisualStyleBackColor = true;
			// 
			// aFileGrid
			// 
			this.aFileGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aFileGrid.Enabled = false;
			this.aFileGrid.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aFileGrid.Key = null;
			this.aFileGrid.Location = new System.Drawing.Point(3, 3);
			this.aFileGrid.Margin = new System.Windows.Forms.Padding(5);
			this.aFileGrid.Name = "aFileGrid";
			this.aFileGrid.Path = null;
			this.aFileGrid.Size = new System.Drawing.Size(595, 208);
			this.aFileGrid.TabIndex = 0;
			// 
			// aPaymentTabPage
			// 
			this.aPaymentTabPage.Controls.Add(this.aPaymentGrid);
			this.aPaymentTabPage.Location = new System.Drawing.Point(4, 22);
			this.aPaymentTabPage.Name = "aPaymentTabPage";
			this.aPaymentTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.aPaymentTabPage.Size = new System.Drawing.Size(601, 214);
			this.aPaymentTabPage.TabIndex = 4;
			this.aPaymentTabPage.Text = "應付項目";
			this.aPaymentTabPage.UseVisualStyleBackColor = true;
			// 
			// aPaymentGrid
			// 
			this.aPaymentGrid.CommandVisible = false;
			this.aPaymentGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aPaymentGrid.FilterVisible = false;
			this.aPaymentGrid.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aPaymentGrid.Location = new System.Drawing.Point(3, 3);
			this.aPaymentGrid.Margin = new System.Windows.Forms.Padding(5);
			this.aPaymentGrid.Name = "aPaymentGrid";
			this.aPaymentGrid.Size = new System.Drawing.Size(595, 208);
			this.aPaymentGrid.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(536, 106);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(25, 20);
			this.label4.TabIndex = 16;
			this.label4.Text = "年";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(567, 106);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(77, 20);
			this.label32.TabIndex = 16;
			this.label32.Text = "每年升值:";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(725, 106);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(23, 20);
			this.label33.TabIndex = 16;
			this.label33.Text = "%";
			// 
			// aExtraPanel
			// 
			this.aExtraPanel.Controls.Add(this.label28);
			this.aExtraPanel.Controls.Add(this.label31);
			this.aExtraPanel.Controls.Add(this.label30);
			this.aExtraPanel.Controls.Add(this.aAccount);
			this.aExtraPanel.Controls.Add(this.aElectric);
			this.aExtraPanel.Controls.Add(this.aAutopay);
			this.aExtraPanel.Controls.Add(this.aMaxLimit);
			this.aExtraPanel.Location = new System.Drawing.Point(842, 49);
			this.aExtraPanel.Name = "aExtraPanel";
			this.aExtraPanel.Size = new System.Drawing.Size(48, 27);
			this.aExtraPanel.TabIndex = 24;
			this.aExtraPanel.Visible = false;
			// 
			// aElectric
			// 
			this.aElectric.Location = new System.Drawing.Point(108, 9);
			this.aElectric.Name = "aElectric";
			this.aElectric.Size = new System.Drawing.Size(102, 28);
			this.aElectric.TabIndex = 25;
			this.aElectric.Text = "0";
			this.aElectric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aMaxLimit
			// 
			this.aMaxLimit.Location = new System.Drawing.Point(363, 43);
			this.aMaxLimit.Name = "aMaxLimit";
			this.aMaxLimit.Size = new System.Drawing.Size(89, 28);
			this.aMaxLimit.TabIndex = 27;
			this.aMaxLimit.Text = "0";
			this.aMaxLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aIncrease
			// 
			this.aIncrease.Location = new System.Drawing.Point(648, 103);
			this.aIncrease.Name = "aIncrease";
			this.aIncrease.Size = new System.Drawing.Size(77, 28);
			this.aIncrease.TabIndex = 14;
			this.aIncrease.Text = "0";
			this.aIncrease.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aYears
			// 
			this.aYears.Location = new System.Drawing.Point(470, 103);
			this.aYears.Name = "aYears";
			this.aYears.Size = new System.Drawing.Size(60, 28);
			this.aYears.TabIndex = 13;
			this.aYears.Text = "0";
			this.aYears.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aWidth
			// 
			this.aWidth.Location = new System.Drawing.Point(623, 73);
			this.aWidth.Name = "aWidth";
			this.aWidth.Size = new System.Drawing.Size(75, 28);
			this.aWidth.TabIndex = 10;
			this.aWidth.Text = "0";
			this.aWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aLenght
			// 
			this.aLenght.Location = new System.Drawing.Point(512, 74);
			this.aLenght.Name = "aLenght";
			this.aLenght.Size = new System.Drawing.Size(75, 28);
			this.aLenght.TabIndex = 9;
			this.aLenght.Text = "0";
			this.aLenght.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aSize2
			// 
			this.aSize2.Location = new System.Drawing.Point(359, 73);
			this.aSize2.Name = "aSize2";
			this.aSize2.Size = new System.Drawing.Size(75, 28);
			this.aSize2.TabIndex = 8;
			this.aSize2.Text = "0";
			this.aSize2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aSize2.TextChanged += new System.EventHandler(this.OnRefreshTotal);
			// 
			// aSize1
			// 
			this.aSize1.Location = new System.Drawing.Point(99, 73);
			this.aSize1.Name = "aSize1";
			this.aSize1.Size = new System.Drawing.Size(75, 28);
			this.aSize1.TabIndex = 7;
			this.aSize1.Text = "0";
			this.aSize1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aSize1.TextChanged += new System.EventHandler(this.OnRefreshTotal);
			// 
			// aStopRent
			// 
			this.aStopRent.AutoSize = true;
			this.aStopRent.Location = new System.Drawing.Point(738, 78);
			this.aStopRent.Name = "aStopRent";
			this.aStopRent.Size = new System.Drawing.Size(60, 24);
			this.aStopRent.TabIndex = 10;
			this.aStopRent.Text = "停租";
			this.aStopRent.UseVisualStyleBackColor = true;
			this.aStopRent.Visible = false;
			// 
			// aStatus
			// 
			this.aStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.aStatus.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.aStatus.Location = new System.Drawing.Point(812, 85);
			this.aStatus.Name = "aStatus";
			this.aStatus.Size = new System.Drawing.Size(77, 33);
			this.aStatus.TabIndex = 27;
			this.aStatus.Text = "Status";
			this.aStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.aStatus.TextChanged += new System.EventHandler(this.aStatus_TextChanged);
			// 
			// aOwner
			// 
			this.aOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.aOwner.FormattingEnabled = true;
			this.aOwner.IntegralHeight = false;
			this.aOwner.Location = new System.Drawing.Point(113, 133);
			this.aOwner.MaxDropDownItems = 20;
			this.aOwner.Name = "aOwner";
			this.aOwner.Size = new System.Drawing.Size(321, 28);
			this.aOwner.TabIndex = 15;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(14, 137);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(45, 20);
			this.label36.TabIndex = 29;
			this.label36.Text = "業主:";
			// 
			// aSalesType
			// 
			this.aSalesType.Caption = "";
			this.aSalesType.CheckSql = "";
			this.aSalesType.CheckSqlList = ((System.Collections.Generic.List<string>)(resources.GetObject("aSalesType.CheckSqlList")));
			this.aSalesType.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aSalesType.Location = new System.Drawing.Point(491, 38);
			this.aSalesType.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.aSalesType.Name = "aSalesType";
			this.aSalesType.SelectedValue = null;
			this.aSalesType.ShowAmount = false;
			this.aSalesType.Size = new System.Drawing.Size(321, 41);
			this.aSalesType.TabIndex = 6;
			this.aSalesType.Type = rental.ListingType.Area;
			// 
			// aMainCaptionEdit
			// 
			this.aMainCaptionEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aMainCaptionEdit.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aMainCaptionEdit.Location = new System.Drawing.Point(3, 3);
			this.aMainCaptionEdit.Margin = new System.Windows.Forms.Padding(5);
			this.aMainCaptionEdit.Name = "aMainCaptionEdit";
			this.aMainCaptionEdit.Size = new System.Drawing.Size(858, 222);
			this.aMainCaptionEdit.TabIndex = 45;
			// 
			// aOwner2
			// 
			this.aOwner2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.aOwner2.FormattingEnabled = true;
			this.aOwner2.IntegralHeight = false;
			this.aOwner2.Location = new System.Drawing.Point(286, 16);
			this.aOwner2.MaxDropDownItems = 20;
			this.aOwner2.Name = "aOwner2";
			this.aOwner2.Size = new System.Drawing.Size(215, 28);
			this.aOwner2.TabIndex = 1;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(15, 20);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(45, 20);
			this.label37.TabIndex = 31;
			this.label37.Text = "車牌:";
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(235, 20);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(45, 20);
			this.label40.TabIndex = 33;
			this.label40.Text = "車主:";
			// 
			// aCode2
			// 
			this.aCode2.Location = new System.Drawing.Point(66, 16);
			this.aCode2.Name = "aCode2";
			this.aCode2.Size = new System.Drawing.Size(163, 28);
			this.aCode2.TabIndex = 0;
			// 
			// aMainTab
			// 
			this.aMainTab.Appearance.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aMainTab.Appearance.Options.UseFont = true;
			this.aMainTab.AppearancePage.PageClient.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aMainTab.AppearancePage.PageClient.Options.UseFont = true;
			this.aMainTab.Location = new System.Drawing.Point(3, 3);
			this.aMainTab.Name = "aMainTab";
			this.aMainTab.SelectedTabPage = this.aFlatTabPage;
			this.aMainTab.Size = new System.Drawing.Size(914, 373);
			this.aMainTab.TabIndex = 0;
			this.aMainTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.aFlatTabPage,
            this.aCarTabPage,
            this.aMortgageTabPage});
			// 
			// aFlatTabPage
			// 
			this.aFlatTabPage.Appearance.PageClient.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aFlatTabPage.Appearance.PageClient.Options.UseFont = true;
			this.aFlatTabPage.Controls.Add(this.aDateAudit);
			this.aFlatTabPage.Controls.Add(this.label67);
			this.aFlatTabPage.Controls.Add(this.label66);
			this.aFlatTabPage.Controls.Add(this.aDateRegister);
			this.aFlatTabPage.Controls.Add(this.aEmail);
			this.aFlatTabPage.Controls.Add(this.label29);
			this.aFlatTabPage.Controls.Add(this.aCompnayFax);
			this.aFlatTabPage.Controls.Add(this.label65);
			this.aFlatTabPage.Controls.Add(this.label1);
			this.aFlatTabPage.Controls.Add(this.groupBox1);
			this.aFlatTabPage.Controls.Add(this.aOwner);
			this.aFlatTabPage.Controls.Add(this.aFloor);
			this.aFlatTabPage.Controls.Add(this.label2);
			this.aFlatTabPage.Controls.Add(this.aContract);
			this.aFlatTabPage.Controls.Add(this.label36);
			this.aFlatTabPage.Controls.Add(this.aBlock);
			this.aFlatTabPage.Controls.Add(this.label3);
			this.aFlatTabPage.Controls.Add(this.aTelephone);
			this.aFlatTabPage.Controls.Add(this.aStatus);
			this.aFlatTabPage.Controls.Add(this.aNumber);
			this.aFlatTabPage.Controls.Add(this.label21);
			this.aFlatTabPage.Controls.Add(this.aCompany);
			this.aFlatTabPage.Controls.Add(this.aStopRent);
			this.aFlatTabPage.Controls.Add(this.aCustomeOtherName);
			this.aFlatTabPage.Controls.Add(this.label22);
			this.aFlatTabPage.Controls.Add(this.aCode);
			this.aFlatTabPage.Controls.Add(this.aIncrease);
			this.aFlatTabPage.Controls.Add(this.aCustomeOtherName2);
			this.aFlatTabPage.Controls.Add(this.label23);
			this.aFlatTabPage.Controls.Add(this.aArea);
			this.aFlatTabPage.Controls.Add(this.aYears);
			this.aFlatTabPage.Controls.Add(this.label18);
			this.aFlatTabPage.Controls.Add(this.label6);
			this.aFlatTabPage.Controls.Add(this.aAddress1);
			this.aFlatTabPage.Controls.Add(this.aWidth);
			this.aFlatTabPage.Controls.Add(this.label20);
			this.aFlatTabPage.Controls.Add(this.label9);
			this.aFlatTabPage.Controls.Add(this.aAddress2);
			this.aFlatTabPage.Controls.Add(this.aLenght);
			this.aFlatTabPage.Controls.Add(this.label19);
			this.aFlatTabPage.Controls.Add(this.label15);
			this.aFlatTabPage.Controls.Add(this.aAddress3);
			this.aFlatTabPage.Controls.Add(this.aSize2);
			this.aFlatTabPage.Controls.Add(this.label5);
			this.aFlatTabPage.Controls.Add(this.label16);
			this.aFlatTabPage.Controls.Add(this.aCustomerName);
			this.aFlatTabPage.Controls.Add(this.aSize1);
			this.aFlatTabPage.Controls.Add(this.label13);
			this.aFlatTabPage.Controls.Add(this.label7);
			this.aFlatTabPage.Controls.Add(this.aStartDate);
			this.aFlatTabPage.Controls.Add(this.label33);
			this.aFlatTabPage.Controls.Add(this.label12);
			this.aFlatTabPage.Controls.Add(this.label10);
			this.aFlatTabPage.Controls.Add(this.aEndDate);
			this.aFlatTabPage.Controls.Add(this.label32);
			this.aFlatTabPage.Controls.Add(this.label14);
			this.aFlatTabPage.Controls.Add(this.label8);
			this.aFlatTabPage.Controls.Add(this.label17);
			this.aFlatTabPage.Controls.Add(this.label4);
			this.aFlatTabPage.Controls.Add(this.label11);
			this.aFlatTabPage.Controls.Add(this.aSalesType);
			this.aFlatTabPage.Name = "aFlatTabPage";
			this.aFlatTabPage.Size = new System.Drawing.Size(908, 344);
			this.aFlatTabPage.Text = "物業";
			// 
			// aDateAudit
			// 
			this.aDateAudit.CustomFormat = "dd/MM";
			this.aDateAudit.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.aDateAudit.Location = new System.Drawing.Point(785, 205);
			this.aDateAudit.Name = "aDateAudit";
			this.aDateAudit.ShowCheckBox = true;
			this.aDateAudit.ShowUpDown = true;
			this.aDateAudit.Size = new System.Drawing.Size(106, 28);
			this.aDateAudit.TabIndex = 23;
			this.aDateAudit.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.aDateAudit.ValueChanged += new System.EventHandler(this.aDateAudit_ValueChanged);
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(718, 209);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(61, 20);
			this.label67.TabIndex = 35;
			this.label67.Text = "核數日:";
			// 
			// label66
			// 
			this.label66.AutoSize = true;
			this.label66.Location = new System.Drawing.Point(442, 209);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(162, 20);
			this.label66.TabIndex = 34;
			this.label66.Text = "商業登記證日 (日/月):";
			// 
			// aDateRegister
			// 
			this.aDateRegister.CustomFormat = "dd/MM";
			this.aDateRegister.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.aDateRegister.Location = new System.Drawing.Point(610, 205);
			this.aDateRegister.Name = "aDateRegister";
			this.aDateRegister.ShowCheckBox = true;
			this.aDateRegister.ShowUpDown = true;
			this.aDateRegister.Size = new System.Drawing.Size(105, 28);
			this.aDateRegister.TabIndex = 23;
			this.aDateRegister.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.aDateRegister.ValueChanged += new System.EventHandler(this.aDateRegister_ValueChanged);
			// 
			// aEmail
			// 
			this.aEmail.Location = new System.Drawing.Point(492, 169);
			this.aEmail.Name = "aEmail";
			this.aEmail.Size = new System.Drawing.Size(138, 28);
			this.aEmail.TabIndex = 23;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(442, 173);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(45, 20);
			this.label29.TabIndex = 32;
			this.label29.Text = "電郵:";
			// 
			// aCompnayFax
			// 
			this.aCompnayFax.Location = new System.Drawing.Point(492, 135);
			this.aCompnayFax.Name = "aCompnayFax";
			this.aCompnayFax.Size = new System.Drawing.Size(138, 28);
			this.aCompnayFax.TabIndex = 23;
			// 
			// label65
			// 
			this.label65.AutoSize = true;
			this.label65.Location = new System.Drawing.Point(442, 139);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(45, 20);
			this.label65.TabIndex = 30;
			this.label65.Text = "傳真:";
			// 
			// aCarTabPage
			// 
			this.aCarTabPage.Appearance.PageClient.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aCarTabPage.Appearance.PageClient.Options.UseFont = true;
			this.aCarTabPage.Controls.Add(this.aCarMainTab);
			this.aCarTabPage.Controls.Add(this.label37);
			this.aCarTabPage.Controls.Add(this.aOwner2);
			this.aCarTabPage.Controls.Add(this.aCode2);
			this.aCarTabPage.Controls.Add(this.label40);
			this.aCarTabPage.Name = "aCarTabPage";
			this.aCarTabPage.Size = new System.Drawing.Size(908, 344);
			this.aCarTabPage.Text = "車輛";
			// 
			// aCarMainTab
			// 
			this.aCarMainTab.Controls.Add(this.aCarInfoTabPage);
			this.aCarMainTab.Controls.Add(this.aCarContractTabPage);
			this.aCarMainTab.Location = new System.Drawing.Point(19, 68);
			this.aCarMainTab.Name = "aCarMainTab";
			this.aCarMainTab.SelectedIndex = 0;
			this.aCarMainTab.Size = new System.Drawing.Size(872, 261);
			this.aCarMainTab.TabIndex = 47;
			// 
			// aCarInfoTabPage
			// 
			this.aCarInfoTabPage.Controls.Add(this.aMainCaptionEdit);
			this.aCarInfoTabPage.Location = new System.Drawing.Point(4, 29);
			this.aCarInfoTabPage.Name = "aCarInfoTabPage";
			this.aCarInfoTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.aCarInfoTabPage.Size = new System.Drawing.Size(864, 228);
			this.aCarInfoTabPage.TabIndex = 0;
			this.aCarInfoTabPage.Text = "公司文件";
			this.aCarInfoTabPage.UseVisualStyleBackColor = true;
			// 
			// aCarContractTabPage
			// 
			this.aCarContractTabPage.Controls.Add(this.panel2);
			this.aCarContractTabPage.Location = new System.Drawing.Point(4, 29);
			this.aCarContractTabPage.Name = "aCarContractTabPage";
			this.aCarContractTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.aCarContractTabPage.Size = new System.Drawing.Size(864, 228);
			this.aCarContractTabPage.TabIndex = 1;
			this.aCarContractTabPage.Text = "租約資料";
			this.aCarContractTabPage.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.aAddContract);
			this.panel2.Controls.Add(this.aDeleteContract);
			this.panel2.Controls.Add(this.aEditContract);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(3, 184);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(858, 41);
			this.panel2.TabIndex = 2;
			this.panel2.Visible = false;
			// 
			// aAddContract
			// 
			this.aAddContract.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aAddContract.BackgroundImage")));
			this.aAddContract.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.aAddContract.Caption = "加入";
			this.aAddContract.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.aAddContract.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aAddContract.Image = global::rental.Properties.Resources.insert;
			this.aAddContract.Key = null;
			this.aAddContract.Location = new System.Drawing.Point(3, 7);
			this.aAddContract.Name = "aAddContract";
			this.aAddContract.ShortcutKey = System.Windows.Forms.Keys.None;
			this.aAddContract.Size = new System.Drawing.Size(80, 30);
			this.aAddContract.TabIndex = 0;
			this.aAddContract.TabStop = false;
			this.aAddContract.Text = "加入";
			this.aAddContract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.aAddContract.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.aAddContract.UseVisualStyleBackColor = false;
			this.aAddContract.WidthCount = 1;
			this.aAddContract.Click += new System.EventHandler(this.aAddContract_Click);
			// 
			// aDeleteContract
			// 
			this.aDeleteContract.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aDeleteContract.BackgroundImage")));
			this.aDeleteContract.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.aDeleteContract.Caption = "刪除";
			this.aDeleteContract.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.aDeleteContract.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aDeleteContract.Image = global::rental.Properties.Resources.delete;
			this.aDeleteContract.Key = null;
			this.aDeleteContract.Location = new System.Drawing.Point(175, 7);
			this.aDeleteContract.Name = "aDeleteContract";
			this.aDeleteContract.ShortcutKey = System.Windows.Forms.Keys.None;
			this.aDeleteContract.Size = new System.Drawing.Size(80, 30);
			this.aDeleteContract.TabIndex = 2;
			this.aDeleteContract.TabStop = false;
			this.aDeleteContract.Text = "刪除";
			this.aDeleteContract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.aDeleteContract.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.aDeleteContract.UseVisualStyleBackColor = false;
			this.aDeleteContract.WidthCount = 1;
			this.aDeleteContract.Click += new System.EventHandler(this.aDeleteContract_Click);
			// 
			// aEditContract
			// 
			this.aEditContract.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aEditContract.BackgroundImage")));
			this.aEditContract.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.aEditContract.Caption = "更改";
			this.aEditContract.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.aEditContract.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aEditContract.Image = global::rental.Properties.Resources.edit;
			this.aEditContract.Key = null;
			this.aEditContract.Location = new System.Drawing.Point(89, 7);
			this.aEditContract.Name = "aEditContract";
			this.aEditContract.ShortcutKey = System.Windows.Forms.Keys.None;
			this.aEditContract.Size = new System.Drawing.Size(80, 30);
			this.aEditContract.TabIndex = 1;
			this.aEditContract.TabStop = false;
			this.aEditContract.Text = "更改";
			this.aEditContract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.aEditContract.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.aEditContract.UseVisualStyleBackColor = false;
			this.aEditContract.WidthCount = 1;
			this.aEditContract.Click += new System.EventHandler(this.aEditContract_Click);
			// 
			// aMortgageTabPage
			// 
			this.aMortgageTabPage.Appearance.PageClient.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aMortgageTabPage.Appearance.PageClient.Options.UseFont = true;
			this.aMortgageTabPage.Controls.Add(this.aMortgageDone);
			this.aMortgageTabPage.Controls.Add(this.label60);
			this.aMortgageTabPage.Controls.Add(this.aMortgagePrice);
			this.aMortgageTabPage.Controls.Add(this.label58);
			this.aMortgageTabPage.Controls.Add(this.aMortgageMonthlyPaymentGroup);
			this.aMortgageTabPage.Controls.Add(this.aMortgageInsuranceGroup);
			this.aMortgageTabPage.Controls.Add(this.aMortgageInterest);
			this.aMortgageTabPage.Controls.Add(this.label47);
			this.aMortgageTabPage.Controls.Add(this.label46);
			this.aMortgageTabPage.Controls.Add(this.aMortgageEndDate);
			this.aMortgageTabPage.Controls.Add(this.aMortgagePeriod);
			this.aMortgageTabPage.Controls.Add(this.label45);
			this.aMortgageTabPage.Controls.Add(this.label44);
			this.aMortgageTabPage.Controls.Add(this.aMortgageLoan);
			this.aMortgageTabPage.Controls.Add(this.label43);
			this.aMortgageTabPage.Controls.Add(this.aMortgageAccount);
			this.aMortgageTabPage.Controls.Add(this.label42);
			this.aMortgageTabPage.Controls.Add(this.label41);
			this.aMortgageTabPage.Controls.Add(this.aMortgageNo);
			this.aMortgageTabPage.Controls.Add(this.aMortgagePaymentGroup);
			this.aMortgageTabPage.Controls.Add(this.aBank);
			this.aMortgageTabPage.Name = "aMortgageTabPage";
			this.aMortgageTabPage.Size = new System.Drawing.Size(908, 344);
			this.aMortgageTabPage.Text = "按揭";
			// 
			// aMortgageDone
			// 
			this.aMortgageDone.AutoSize = true;
			this.aMortgageDone.Location = new System.Drawing.Point(786, 83);
			this.aMortgageDone.Name = "aMortgageDone";
			this.aMortgageDone.Size = new System.Drawing.Size(76, 24);
			this.aMortgageDone.TabIndex = 7;
			this.aMortgageDone.TabStop = false;
			this.aMortgageDone.Text = "已供完";
			this.aMortgageDone.UseVisualStyleBackColor = true;
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(14, 83);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(61, 20);
			this.label60.TabIndex = 28;
			this.label60.Text = "買入價:";
			// 
			// aMortgagePrice
			// 
			this.aMortgagePrice.Location = new System.Drawing.Point(95, 79);
			this.aMortgagePrice.Name = "aMortgagePrice";
			this.aMortgagePrice.Size = new System.Drawing.Size(167, 28);
			this.aMortgagePrice.TabIndex = 7;
			this.aMortgagePrice.Text = "0";
			this.aMortgagePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(834, 49);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(23, 20);
			this.label58.TabIndex = 26;
			this.label58.Text = "%";
			// 
			// aMortgageMonthlyPaymentGroup
			// 
			this.aMortgageMonthlyPaymentGroup.Controls.Add(this.aMortgageMonthPeriod);
			this.aMortgageMonthlyPaymentGroup.Controls.Add(this.label59);
			this.aMortgageMonthlyPaymentGroup.Controls.Add(this.aMortgageMonthTotal);
			this.aMortgageMonthlyPaymentGroup.Controls.Add(this.label56);
			this.aMortgageMonthlyPaymentGroup.Controls.Add(this.aMortgageMonthOutstanding);
			this.aMortgageMonthlyPaymentGroup.Controls.Add(this.label55);
			this.aMortgageMonthlyPaymentGroup.Controls.Add(this.aMortgageMonthPaid);
			this.aMortgageMonthlyPaymentGroup.Controls.Add(this.label57);
			this.aMortgageMonthlyPaymentGroup.Location = new System.Drawing.Point(570, 113);
			this.aMortgageMonthlyPaymentGroup.Name = "aMortgageMonthlyPaymentGroup";
			this.aMortgageMonthlyPaymentGroup.Size = new System.Drawing.Size(328, 213);
			this.aMortgageMonthlyPaymentGroup.TabIndex = 10;
			this.aMortgageMonthlyPaymentGroup.TabStop = false;
			this.aMortgageMonthlyPaymentGroup.Text = "供款";
			// 
			// aMortgageMonthPeriod
			// 
			this.aMortgageMonthPeriod.Location = new System.Drawing.Point(110, 148);
			this.aMortgageMonthPeriod.Name = "aMortgageMonthPeriod";
			this.aMortgageMonthPeriod.ReadOnly = true;
			this.aMortgageMonthPeriod.Size = new System.Drawing.Size(105, 28);
			this.aMortgageMonthPeriod.TabIndex = 3;
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(22, 151);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(45, 20);
			this.label59.TabIndex = 45;
			this.label59.Text = "期數:";
			// 
			// aMortgageMonthTotal
			// 
			this.aMortgageMonthTotal.Location = new System.Drawing.Point(110, 31);
			this.aMortgageMonthTotal.Name = "aMortgageMonthTotal";
			this.aMortgageMonthTotal.ReadOnly = true;
			this.aMortgageMonthTotal.Size = new System.Drawing.Size(182, 28);
			this.aMortgageMonthTotal.TabIndex = 0;
			this.aMortgageMonthTotal.Text = "0";
			this.aMortgageMonthTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(22, 35);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(61, 20);
			this.label56.TabIndex = 43;
			this.label56.Text = "總供款:";
			// 
			// aMortgageMonthOutstanding
			// 
			this.aMortgageMonthOutstanding.Location = new System.Drawing.Point(110, 99);
			this.aMortgageMonthOutstanding.Name = "aMortgageMonthOutstanding";
			this.aMortgageMonthOutstanding.ReadOnly = true;
			this.aMortgageMonthOutstanding.Size = new System.Drawing.Size(182, 28);
			this.aMortgageMonthOutstanding.TabIndex = 2;
			this.aMortgageMonthOutstanding.Text = "0";
			this.aMortgageMonthOutstanding.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(22, 103);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(61, 20);
			this.label55.TabIndex = 41;
			this.label55.Text = "未供款:";
			// 
			// aMortgageMonthPaid
			// 
			this.aMortgageMonthPaid.Location = new System.Drawing.Point(110, 65);
			this.aMortgageMonthPaid.Name = "aMortgageMonthPaid";
			this.aMortgageMonthPaid.ReadOnly = true;
			this.aMortgageMonthPaid.Size = new System.Drawing.Size(182, 28);
			this.aMortgageMonthPaid.TabIndex = 1;
			this.aMortgageMonthPaid.Text = "0";
			this.aMortgageMonthPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(22, 69);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(61, 20);
			this.label57.TabIndex = 36;
			this.label57.Text = "已供款:";
			// 
			// aMortgageInsuranceGroup
			// 
			this.aMortgageInsuranceGroup.Controls.Add(this.aInsuranceTab);
			this.aMortgageInsuranceGroup.Location = new System.Drawing.Point(244, 113);
			this.aMortgageInsuranceGroup.Name = "aMortgageInsuranceGroup";
			this.aMortgageInsuranceGroup.Size = new System.Drawing.Size(320, 213);
			this.aMortgageInsuranceGroup.TabIndex = 9;
			this.aMortgageInsuranceGroup.TabStop = false;
			this.aMortgageInsuranceGroup.Text = "保險";
			// 
			// aInsuranceTab
			// 
			this.aInsuranceTab.Controls.Add(this.aInsuranceGeneral);
			this.aInsuranceTab.Controls.Add(this.aInsuranceFire);
			this.aInsuranceTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aInsuranceTab.Location = new System.Drawing.Point(3, 24);
			this.aInsuranceTab.Name = "aInsuranceTab";
			this.aInsuranceTab.SelectedIndex = 0;
			this.aInsuranceTab.Size = new System.Drawing.Size(314, 186);
			this.aInsuranceTab.TabIndex = 0;
			// 
			// aInsuranceGeneral
			// 
			this.aInsuranceGeneral.Controls.Add(this.label51);
			this.aInsuranceGeneral.Controls.Add(this.aMortgageInsPolicy);
			this.aInsuranceGeneral.Controls.Add(this.label54);
			this.aInsuranceGeneral.Controls.Add(this.aMortgageInsNo);
			this.aInsuranceGeneral.Controls.Add(this.aMortgageInsPrice);
			this.aInsuranceGeneral.Controls.Add(this.label53);
			this.aInsuranceGeneral.Controls.Add(this.aMortgageInsEndDate);
			this.aInsuranceGeneral.Controls.Add(this.label52);
			this.aInsuranceGeneral.Location = new System.Drawing.Point(4, 29);
			this.aInsuranceGeneral.Name = "aInsuranceGeneral";
			this.aInsuranceGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.aInsuranceGeneral.Size = new System.Drawing.Size(306, 153);
			this.aInsuranceGeneral.TabIndex = 0;
			this.aInsuranceGeneral.Text = "第三保額";
			this.aInsuranceGeneral.UseVisualStyleBackColor = true;
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(6, 14);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(77, 20);
			this.label51.TabIndex = 31;
			this.label51.Text = "第三保額:";
			// 
			// aMortgageInsPolicy
			// 
			this.aMortgageInsPolicy.Location = new System.Drawing.Point(89, 77);
			this.aMortgageInsPolicy.Name = "aMortgageInsPolicy";
			this.aMortgageInsPolicy.Size = new System.Drawing.Size(193, 28);
			this.aMortgageInsPolicy.TabIndex = 2;
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(6, 115);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(61, 20);
			this.label54.TabIndex = 38;
			this.label54.Text = "到期日:";
			// 
			// aMortgageInsNo
			// 
			this.aMortgageInsNo.Location = new System.Drawing.Point(89, 43);
			this.aMortgageInsNo.Name = "aMortgageInsNo";
			this.aMortgageInsNo.Size = new System.Drawing.Size(193, 28);
			this.aMortgageInsNo.TabIndex = 1;
			// 
			// aMortgageInsPrice
			// 
			this.aMortgageInsPrice.Location = new System.Drawing.Point(89, 10);
			this.aMortgageInsPrice.Name = "aMortgageInsPrice";
			this.aMortgageInsPrice.Size = new System.Drawing.Size(105, 28);
			this.aMortgageInsPrice.TabIndex = 0;
			this.aMortgageInsPrice.Text = "0";
			this.aMortgageInsPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(6, 81);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(61, 20);
			this.label53.TabIndex = 36;
			this.label53.Text = "保單號:";
			// 
			// aMortgageInsEndDate
			// 
			this.aMortgageInsEndDate.CustomFormat = "yyyy/MM/dd";
			this.aMortgageInsEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.aMortgageInsEndDate.Location = new System.Drawing.Point(89, 111);
			this.aMortgageInsEndDate.Name = "aMortgageInsEndDate";
			this.aMortgageInsEndDate.Size = new System.Drawing.Size(138, 28);
			this.aMortgageInsEndDate.TabIndex = 3;
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(6, 47);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(77, 20);
			this.label52.TabIndex = 33;
			this.label52.Text = "保險公司:";
			// 
			// aInsuranceFire
			// 
			this.aInsuranceFire.Controls.Add(this.label61);
			this.aInsuranceFire.Controls.Add(this.aFirePolicy);
			this.aInsuranceFire.Controls.Add(this.label62);
			this.aInsuranceFire.Controls.Add(this.aFireNo);
			this.aInsuranceFire.Controls.Add(this.aFirePrice);
			this.aInsuranceFire.Controls.Add(this.label63);
			this.aInsuranceFire.Controls.Add(this.aFireEndDate);
			this.aInsuranceFire.Controls.Add(this.label64);
			this.aInsuranceFire.Location = new System.Drawing.Point(4, 29);
			this.aInsuranceFire.Name = "aInsuranceFire";
			this.aInsuranceFire.Padding = new System.Windows.Forms.Padding(3);
			this.aInsuranceFire.Size = new System.Drawing.Size(306, 153);
			this.aInsuranceFire.TabIndex = 1;
			this.aInsuranceFire.Text = " 火險";
			this.aInsuranceFire.UseVisualStyleBackColor = true;
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(6, 14);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(45, 20);
			this.label61.TabIndex = 43;
			this.label61.Text = "火險:";
			// 
			// aFirePolicy
			// 
			this.aFirePolicy.Location = new System.Drawing.Point(89, 77);
			this.aFirePolicy.Name = "aFirePolicy";
			this.aFirePolicy.Size = new System.Drawing.Size(193, 28);
			this.aFirePolicy.TabIndex = 2;
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(6, 115);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(61, 20);
			this.label62.TabIndex = 46;
			this.label62.Text = "到期日:";
			// 
			// aFireNo
			// 
			this.aFireNo.Location = new System.Drawing.Point(89, 43);
			this.aFireNo.Name = "aFireNo";
			this.aFireNo.Size = new System.Drawing.Size(193, 28);
			this.aFireNo.TabIndex = 1;
			// 
			// aFirePrice
			// 
			this.aFirePrice.Location = new System.Drawing.Point(89, 10);
			this.aFirePrice.Name = "aFirePrice";
			this.aFirePrice.Size = new System.Drawing.Size(105, 28);
			this.aFirePrice.TabIndex = 0;
			this.aFirePrice.Text = "0";
			this.aFirePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(6, 81);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(61, 20);
			this.label63.TabIndex = 45;
			this.label63.Text = "保單號:";
			// 
			// aFireEndDate
			// 
			this.aFireEndDate.CustomFormat = "yyyy/MM/dd";
			this.aFireEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.aFireEndDate.Location = new System.Drawing.Point(89, 111);
			this.aFireEndDate.Name = "aFireEndDate";
			this.aFireEndDate.Size = new System.Drawing.Size(138, 28);
			this.aFireEndDate.TabIndex = 3;
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Location = new System.Drawing.Point(6, 47);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(77, 20);
			this.label64.TabIndex = 44;
			this.label64.Text = "保險公司:";
			// 
			// aMortgageInterest
			// 
			this.aMortgageInterest.Location = new System.Drawing.Point(753, 45);
			this.aMortgageInterest.Name = "aMortgageInterest";
			this.aMortgageInterest.Size = new System.Drawing.Size(77, 28);
			this.aMortgageInterest.TabIndex = 6;
			this.aMortgageInterest.Text = "0";
			this.aMortgageInterest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aMortgageInterest.TextChanged += new System.EventHandler(this.aMortgageInterest_TextChanged);
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(686, 49);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(61, 20);
			this.label47.TabIndex = 24;
			this.label47.Text = "年利率:";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(453, 49);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(61, 20);
			this.label46.TabIndex = 22;
			this.label46.Text = "第一期:";
			// 
			// aMortgageEndDate
			// 
			this.aMortgageEndDate.CustomFormat = "yyyy/MM/dd";
			this.aMortgageEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.aMortgageEndDate.Location = new System.Drawing.Point(521, 45);
			this.aMortgageEndDate.Name = "aMortgageEndDate";
			this.aMortgageEndDate.Size = new System.Drawing.Size(138, 28);
			this.aMortgageEndDate.TabIndex = 5;
			// 
			// aMortgagePeriod
			// 
			this.aMortgagePeriod.Location = new System.Drawing.Point(350, 45);
			this.aMortgagePeriod.Name = "aMortgagePeriod";
			this.aMortgagePeriod.Size = new System.Drawing.Size(77, 28);
			this.aMortgagePeriod.TabIndex = 4;
			this.aMortgagePeriod.Text = "0";
			this.aMortgagePeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aMortgagePeriod.TextChanged += new System.EventHandler(this.aMortgagePeriod_TextChanged);
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(299, 49);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(45, 20);
			this.label45.TabIndex = 19;
			this.label45.Text = "期數:";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(14, 49);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(77, 20);
			this.label44.TabIndex = 18;
			this.label44.Text = "按揭金額:";
			// 
			// aMortgageLoan
			// 
			this.aMortgageLoan.Location = new System.Drawing.Point(95, 45);
			this.aMortgageLoan.Name = "aMortgageLoan";
			this.aMortgageLoan.Size = new System.Drawing.Size(167, 28);
			this.aMortgageLoan.TabIndex = 3;
			this.aMortgageLoan.Text = "0";
			this.aMortgageLoan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.aMortgageLoan.TextChanged += new System.EventHandler(this.aMortgagePrice_TextChanged);
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(267, 15);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(77, 20);
			this.label43.TabIndex = 16;
			this.label43.Text = "入數戶口:";
			// 
			// aMortgageAccount
			// 
			this.aMortgageAccount.Location = new System.Drawing.Point(350, 11);
			this.aMortgageAccount.Name = "aMortgageAccount";
			this.aMortgageAccount.Size = new System.Drawing.Size(197, 28);
			this.aMortgageAccount.TabIndex = 1;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(552, 15);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(77, 20);
			this.label42.TabIndex = 13;
			this.label42.Text = "按揭銀行:";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(14, 15);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(45, 20);
			this.label41.TabIndex = 12;
			this.label41.Text = "編號:";
			// 
			// aMortgageNo
			// 
			this.aMortgageNo.Location = new System.Drawing.Point(95, 11);
			this.aMortgageNo.Name = "aMortgageNo";
			this.aMortgageNo.Size = new System.Drawing.Size(167, 28);
			this.aMortgageNo.TabIndex = 0;
			// 
			// aMortgagePaymentGroup
			// 
			this.aMortgagePaymentGroup.Controls.Add(this.aMortgageRate);
			this.aMortgagePaymentGroup.Controls.Add(this.label48);
			this.aMortgagePaymentGroup.Controls.Add(this.label49);
			this.aMortgagePaymentGroup.Controls.Add(this.aMortgageLand);
			this.aMortgagePaymentGroup.Controls.Add(this.label50);
			this.aMortgagePaymentGroup.Controls.Add(this.aMortgageFee);
			this.aMortgagePaymentGroup.Location = new System.Drawing.Point(18, 113);
			this.aMortgagePaymentGroup.Name = "aMortgagePaymentGroup";
			this.aMortgagePaymentGroup.Size = new System.Drawing.Size(220, 140);
			this.aMortgagePaymentGroup.TabIndex = 8;
			this.aMortgagePaymentGroup.TabStop = false;
			this.aMortgagePaymentGroup.Text = "費用";
			// 
			// aMortgageRate
			// 
			this.aMortgageRate.Location = new System.Drawing.Point(90, 27);
			this.aMortgageRate.Name = "aMortgageRate";
			this.aMortgageRate.Size = new System.Drawing.Size(105, 28);
			this.aMortgageRate.TabIndex = 0;
			this.aMortgageRate.Text = "0";
			this.aMortgageRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(22, 31);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(45, 20);
			this.label48.TabIndex = 26;
			this.label48.Text = "差餉:";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(22, 65);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(45, 20);
			this.label49.TabIndex = 28;
			this.label49.Text = "地租:";
			// 
			// aMortgageLand
			// 
			this.aMortgageLand.Location = new System.Drawing.Point(90, 61);
			this.aMortgageLand.Name = "aMortgageLand";
			this.aMortgageLand.Size = new System.Drawing.Size(105, 28);
			this.aMortgageLand.TabIndex = 1;
			this.aMortgageLand.Text = "0";
			this.aMortgageLand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(22, 99);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(61, 20);
			this.label50.TabIndex = 30;
			this.label50.Text = "管理費:";
			// 
			// aMortgageFee
			// 
			this.aMortgageFee.Location = new System.Drawing.Point(90, 95);
			this.aMortgageFee.Name = "aMortgageFee";
			this.aMortgageFee.Size = new System.Drawing.Size(105, 28);
			this.aMortgageFee.TabIndex = 2;
			this.aMortgageFee.Text = "0";
			this.aMortgageFee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aBank
			// 
			this.aBank.Caption = "";
			this.aBank.CheckSql = "";
			this.aBank.CheckSqlList = ((System.Collections.Generic.List<string>)(resources.GetObject("aBank.CheckSqlList")));
			this.aBank.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.aBank.Location = new System.Drawing.Point(631, 5);
			this.aBank.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.aBank.Name = "aBank";
			this.aBank.SelectedValue = null;
			this.aBank.ShowAmount = false;
			this.aBank.Size = new System.Drawing.Size(379, 41);
			this.aBank.TabIndex = 2;
			this.aBank.Type = rental.ListingType.Area;
			// 
			// aExtraTab
			// 
			this.aExtraTab.Controls.Add(this.aRemarkTabPage);
			this.aExtraTab.Controls.Add(this.aFullAddressTabPage);
			this.aExtraTab.Location = new System.Drawing.Point(618, 413);
			this.aExtraTab.Name = "aExtraTab";
			this.aExtraTab.SelectedIndex = 0;
			this.aExtraTab.Size = new System.Drawing.Size(294, 208);
			this.aExtraTab.TabIndex = 25;
			// 
			// aRemarkTabPage
			// 
			this.aRemarkTabPage.Controls.Add(this.aRemark);
			this.aRemarkTabPage.Location = new System.Drawing.Point(4, 29);
			this.aRemarkTabPage.Name = "aRemarkTabPage";
			this.aRemarkTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.aRemarkTabPage.Size = new System.Drawing.Size(286, 175);
			this.aRemarkTabPage.TabIndex = 0;
			this.aRemarkTabPage.Text = "備註";
			this.aRemarkTabPage.UseVisualStyleBackColor = true;
			// 
			// aFullAddressTabPage
			// 
			this.aFullAddressTabPage.Controls.Add(this.aFullAddress);
			this.aFullAddressTabPage.Location = new System.Drawing.Point(4, 22);
			this.aFullAddressTabPage.Name = "aFullAddressTabPage";
			this.aFullAddressTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.aFullAddressTabPage.Size = new System.Drawing.Size(286, 182);
			this.aFullAddressTabPage.TabIndex = 1;
			this.aFullAddressTabPage.Text = "物業完整地址";
			this.aFullAddressTabPage.UseVisualStyleBackColor = true;
			// 
			// aFullAddress
			// 
			this.aFullAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aFullAddress.Location = new System.Drawing.Point(3, 3);
			this.aFullAddress.Multiline = true;
			this.aFullAddress.Name = "aFullAddress";
			this.aFullAddress.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.aFullAddress.Size = new System.Drawing.Size(280, 176);
			this.aFullAddress.TabIndex = 3;
			// 
			// FlatEdit
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.aExtraTab);
			this.Controls.Add(this.aMainTab);
			this.Controls.Add(this.aExtraPanel);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
			this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.Name = "FlatEdit";
			this.Size = new System.Drawing.Size(920, 627);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.aContactTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.aContact)).EndInit();
			this.panel1.ResumeLayout(false);
			this.aAutoPaidTabPage.ResumeLayout(false);
			this.aCostTabPage.ResumeLayout(false);
			this.aFileTabPage.ResumeLayout(false);
			this.aPaymentTabPage.ResumeLayout(false);
			this.aExtraPanel.ResumeLayout(false);
			this.aExtraPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.aMainTab)).EndInit();
			this.aMainTab.ResumeLayout(false);
			this.aFlatTabPage.ResumeLayout(false);
			this.aFlatTabPage.PerformLayout();
			this.aCarTabPage.ResumeLayout(false);
			this.aCarTabPage.PerformLayout();
			this.aCarMainTab.ResumeLayout(false);
			this.aCarInfoTabPage.ResumeLayout(false);
			this.aCarContractTabPage.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.aMortgageTabPage.ResumeLayout(false);
			this.aMortgageTabPage.PerformLayout();
			this.aMortgageMonthlyPaymentGroup.ResumeLayout(false);
			this.aMortgageMonthlyPaymentGroup.PerformLayout();
			this.aMortgageInsuranceGroup.ResumeLayout(false);
			this.aInsuranceTab.ResumeLayout(false);
			this.aInsuranceGeneral.ResumeLayout(false);
			this.aInsuranceGeneral.PerformLayout();
			this.aInsuranceFire.ResumeLayout(false);
			this.aInsuranceFire.PerformLayout();
			this.aMortgagePaymentGroup.ResumeLayout(false);
			this.aMortgagePaymentGroup.PerformLayout();
			this.aExtraTab.ResumeLayout(false);
			this.aRemarkTabPage.ResumeLayout(false);
			this.aRemarkTabPage.PerformLayout();
			this.aFullAddressTabPage.ResumeLayout(false);
			this.aFullAddressTabPage.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
