/*
 * Edits a flat record and its related data, reading from the database through Common.DBController
 * into bound controls. The constructor fills the building and owner pick lists, builds the two
 * CaptionEdit field panels from GetCarControlList, sets up the listing commands, and then resets
 * the form. Each load method takes a flat auto id, and -1 stands for an unsaved record: it yields
 * empty tables that still carry their columns. Numbered reference fields are read from FlatRef
 * columns named ref_ plus the key. Remark tabs are created on demand by InitRemark and looked up
 * by field name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using memdb;
using memdb.controls;
using rental.General;
namespace rental.Master
{
    public partial class FlatEdit : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TextBox aContract;
        private System.Windows.Forms.TextBox aCode;
        private System.Windows.Forms.ComboBox aArea;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox aCustomeOtherName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox aFloor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox aBlock;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox aNumber;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker aStartDate;
        private System.Windows.Forms.DateTimePicker aEndDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox aCustomerName;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox aCustomeOtherName2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox aRemark;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox aCompany;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox aTelephone;
        private memdb.controls.numberinput aSize1;
        private memdb.controls.numberinput aSize2;
        private memdb.controls.numberinput aLenght;
        private memdb.controls.numberinput aWidth;
        private memdb.controls.numberinput aRentalSize1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private memdb.controls.numberinput aManageSize1;
        private System.Windows.Forms.Label label28;
        private memdb.controls.numberinput aElectric;
        private System.Windows.Forms.TextBox aAddress1;
        private System.Windows.Forms.TextBox aAddress2;
        private System.Windows.Forms.TextBox aAddress3;
        private System.Windows.Forms.TextBox aAccount;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox aAutopay;
        private memdb.controls.numberinput aMaxLimit;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private memdb.controls.numberinput aRentalSize2;
        private memdb.controls.numberinput aManageSize2;
        private memdb.controls.numberinput aManage;
        private memdb.controls.numberinput aRental;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage aContactTabPage;
        private System.Windows.Forms.DataGridView aContact;
        private System.Windows.Forms.Panel panel1;
        private memdb.controls.button aContactAdd;
        private memdb.controls.button aContactDelete;
        private memdb.controls.button aContactEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn aContactName;
        private System.Windows.Forms.DataGridViewTextBoxColumn aContactDepartment;
        private System.Windows.Forms.DataGridViewTextBoxColumn aContactTel;
        private ListingCommand aSalesType;
        private memdb.controls.numberinput aYears;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label32;
        private memdb.controls.numberinput aIncrease;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel aExtraPanel;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private memdb.controls.numberinput aAverageManage;
        private memdb.controls.numberinput aAverageRent;
        private System.Windows.Forms.TabPage aAutoPaidTabPage;
        private RulesGridControl aRules;
        private System.Windows.Forms.CheckBox aStopRent;
        private System.Windows.Forms.Label aStatus;
        private System.Windows.Forms.TabPage aCostTabPage;
        private CostGridControl aCost;
        private System.Windows.Forms.ComboBox aOwner;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TabPage aFileTabPage;
        private rental.General.FileGridControl aFileGrid;
        private System.Windows.Forms.ComboBox aOwner2;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox aCode2;
        private rental.General.CaptionEdit aMainCaptionEdit;
        private DevExpress.XtraTab.XtraTabControl aMainTab;
        private DevExpress.XtraTab.XtraTabPage aFlatTabPage;
        private DevExpress.XtraTab.XtraTabPage aCarTabPage;
        private DevExpress.XtraTab.XtraTabPage aMortgageTabPage;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox aMortgageNo;
        private ListingCommand aBank;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox aMortgageAccount;
        private System.Windows.Forms.Label label44;
        private memdb.controls.numberinput aMortgageLoan;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.DateTimePicker aMortgageEndDate;
        private memdb.controls.numberinput aMortgagePeriod;
        private System.Windows.Forms.Label label45;
        private memdb.controls.numberinput aMortgageFee;
        private System.Windows.Forms.Label label50;
        private memdb.controls.numberinput aMortgageLand;
        private System.Windows.Forms.Label label49;
        private memdb.controls.numberinput aMortgageRate;
        private System.Windows.Forms.Label label48;
        private memdb.controls.numberinput aMortgageInterest;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.GroupBox aMortgageInsuranceGroup;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label54;
        private memdb.controls.numberinput aMortgageInsPrice;
        private System.Windows.Forms.DateTimePicker aMortgageInsEndDate;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox aMortgageInsNo;
        private System.Windows.Forms.TextBox aMortgageInsPolicy;
        private System.Windows.Forms.GroupBox aMortgagePaymentGroup;
        private System.Windows.Forms.GroupBox aMortgageMonthlyPaymentGroup;
        private memdb.controls.numberinput aMortgageMonthPaid;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TabPage aPaymentTabPage;
        private PaymentGridControl aPaymentGrid;
        private memdb.controls.numberinput aMortgageMonthTotal;
        private System.Windows.Forms.Label label56;
        private memdb.controls.numberinput aMortgageMonthOutstanding;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox aMortgageMonthPeriod;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private memdb.controls.numberinput aMortgagePrice;
        private System.Windows.Forms.TabControl aInsuranceTab;
        private System.Windows.Forms.TabPage aInsuranceGeneral;
        private System.Windows.Forms.TabPage aInsuranceFire;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox aFirePolicy;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox aFireNo;
        private memdb.controls.numberinput aFirePrice;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.DateTimePicker aFireEndDate;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox aCompnayFax;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TabControl aExtraTab;
        private System.Windows.Forms.TabPage aRemarkTabPage;
        private System.Windows.Forms.TabPage aFullAddressTabPage;
        private System.Windows.Forms.TextBox aFullAddress;
        private System.Windows.Forms.TabControl aCarMainTab;
        private System.Windows.Forms.TabPage aCarInfoTabPage;
        private System.Windows.Forms.TabPage aCarContractTabPage;
        private System.Windows.Forms.Panel panel2;
        private memdb.controls.button aAddContract;
        private memdb.controls.button aDeleteContract;
        private memdb.controls.button aEditContract;
        private System.Windows.Forms.TextBox aEmail;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DateTimePicker aDateAudit;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.DateTimePicker aDateRegister;
        private System.Windows.Forms.CheckBox aMortgageDone;

        /// <summary>
        /// Builds one of two field layouts for CaptionEdit. pBasic selects the company and document
        /// fields used by the main panel; otherwise the rental-contract fields are built. Each
        /// numeric key is also the suffix of a FlatRef column, so key "14" is stored in ref_14. The
        /// newcolumn entries hold CaptionEdit.NewColumn objects rather than fields and have no
        /// FlatRef column. A new dictionary is returned on every call, so each panel gets its own
        /// entries.
        /// </summary>
        public static Dictionary<string, CaptionEdit.ControlInfo> GetCarControlList(bool pBasic)
        {
            Dictionary<string, CaptionEdit.ControlInfo> CarControlList = new Dictionary<string, CaptionEdit.ControlInfo>();
            // Despite its name, this holds today's date as yyyy/MM/dd text. It is captured once
            // per call and becomes the starting value of every DateTime-typed field below.
            string defaultDateFormat = DateTime.Now.ToString("yyyy/MM/dd");
            if (pBasic)
            {
                CarControlList["6"] = new CaptionEdit.ControlInfo("香港公司中文名稱:", "6", "") { ShowInList = true };
                CarControlList["7"] = new CaptionEdit.ControlInfo("香港公司英文名稱:", "7", "") { ShowInList = true };
                CarControlList["8"] = new CaptionEdit.ControlInfo("香港 BR:", "8", defaultDateFormat) { ValueType = typeof(DateTime) };
                CarControlList["9"] = new CaptionEdit.ControlInfo("香港 CI:", "9", "");
                CarControlList["10"] = new CaptionEdit.ControlInfo("香港 CI 到期日:", "10", defaultDateFormat) { ValueType = typeof(DateTime) };
                CarControlList["11"] = new CaptionEdit.ControlInfo("內承公司中文名稱:", "11", "") { ShowInList = true };
                CarControlList["12"] = new CaptionEdit.ControlInfo("內承公司英文名稱:", "12", "") { ShowInList = true };

                // A key only has to be unique within its dictionary, which is why the rental
                // layout below uses newcolumn1 and newcolumn2.
                CarControlList["newcolumn"] = new CaptionEdit.NewColumn();
                CarControlList["13"] = new CaptionEdit.ControlInfo("審計報告:", "13", defaultDateFormat) { ValueType = typeof(DateTime) };

                CarControlList["14"] = new CaptionEdit.ControlInfo("行駛證:", "14", defaultDateFormat) { ValueType = typeof(DateTime) };

                CarControlList["15"] = new CaptionEdit.ControlInfo("批文:", "15", defaultDateFormat) { ValueType = typeof(DateTime) };

                CarControlList["16"] = new CaptionEdit.ControlInfo("檔案冊:", "16", defaultDateFormat) { ValueType = typeof(DateTime) };

                CarControlList["17"] = new CaptionEdit.ControlInfo("禁區紙:", "17", defaultDateFormat) { ValueType = typeof(DateTime) };

                CarControlList["18"] = new CaptionEdit.ControlInfo("申報簿(黃色):", "18", defaultDateFormat) { ValueType = typeof(DateTime) };

                CarControlList["19"] = new CaptionEdit.ControlInfo("海關簿(綠色):", "19", defaultDateFormat) { ValueType = typeof(DateTime) };
            }
            else
            {
                // Keys 25 to 39 here do not overlap the basic layout's keys 6 to 19, so a single
                // FlatRef row can hold the values of both panels.
                CarControlList["25"] = new CaptionEdit.ControlInfo("租客名稱:", "25", "");
                CarControlList["26"] = new CaptionEdit.ControlInfo("身份證明文件:", "26", "");
                CarControlList["27"] = new CaptionEdit.ControlInfo("聯絡電話:", "27", "");
                // Key 38 is added here, between 27 and 28, and key 39 is added ahead of 34 further
                // down. The numbering therefore does not follow the sequence of entries; the key
                // only picks the FlatRef column.
                CarControlList["38"] = new CaptionEdit.ControlInfo("聯絡電郵:", "38", "");
                CarControlList["28"] = new CaptionEdit.ControlInfo("聯絡地址:", "28", "") { TextRowCount = 4 };

                CarControlList["newcolumn1"] = new CaptionEdit.NewColumn();
                CarControlList["29"] = new CaptionEdit.ControlInfo("香港車輛號:", "29", "");
                CarControlList["30"] = new CaptionEdit.ControlInfo("香港車輛車主:", "30", "");
                // This entry is a caption-only group. Keys 31 to 33 are stored in its Children
                // rather than at the top level, so LoadRefControlData cannot find them in
                // ControlInfoList and has to use GetChildControl. Two children share the same
                // caption but stay distinct by key.
                CarControlList["31_caption"] = new CaptionEdit.ControlInfo("中港牌登記司機", "31_caption", "") { CaptionOnly = true, LeftMargin = 10 };
                CarControlList["31_caption"].Children["31"] = new CaptionEdit.ControlInfo("正:", "31", "");
                CarControlList["31_caption"].Children["32"] = new CaptionEdit.ControlInfo("副:", "32", "");
                CarControlList["31_caption"].Children["33"] = new CaptionEdit.ControlInfo("副:", "33", "");

                CarControlList["newcolumn2"] = new CaptionEdit.NewColumn();
                CarControlList["39"] = new CaptionEdit.ControlInfo("買入價:", "39", "");
                CarControlList["34"] = new CaptionEdit.ControlInfo("租用年期:", "34", "");

                CarControlList["35"] = new CaptionEdit.ControlInfo("每月租金:", "35", "");

                CarControlList["36"] = new CaptionEdit.ControlInfo("已收按金:", "36", "");

                CarControlList["37"] = new CaptionEdit.ControlInfo("租約到期日:", "37", defaultDateFormat) { ValueType = typeof(DateTime) };
            }
            return CarControlList;
        }
        public DataRow CurrentDataRow = null;
        /// <summary>
        /// Holds the contact rows of the current flat. LoadDetail replaces it on each load and
        /// shows it in the aContact grid through a new DataView.
        /// </summary>
        public DataTable ContactDetail = null;

        public EventType Type = EventType.Flat;
        bool _Loading = false;
        FlatCarContractGridControl _FlatContractGrid = null;
        /// <summary>
        /// Created along with this control and docked into the car contract tab by the constructor;
        /// InitRefControlEdit then fills it with the rental-contract layout.
        /// </summary>
        CaptionEdit _CarRentalEdit = new CaptionEdit();
        /// <summary>
        /// Maps a remark field name to the text box InitRemark created for it. SetRemarkValue and
        /// GetRemarkValue both look names up here and ignore any name that is absent.
        /// </summary>
        public Dictionary<string, TextBox> RemarkInputList = new Dictionary<string, TextBox>();
        private System.ComponentModel.IContainer components = null;
        public FlatEdit()
        {
            InitializeComponent();
            Common.SetApperance(aMainTab, this.Font);
            // Turning off column generation limits the grid to its three designer columns. The
            // DataPropertyName values below bind them to FlatContact's contact and first telephone
            // columns, and to lst_name, which only exists because LoadDetail joins Listings.
            aContact.AutoGenerateColumns = false;
            aContactName.DataPropertyName = "flc_contact";
            aContactDepartment.DataPropertyName = "lst_name";
            aContactTel.DataPropertyName = "flc_tel1";

            // The contract grid's row double-click is forwarded to the edit-contract button, so
            // both gestures run the same click handler.
            _FlatContractGrid = new FlatCarContractGridControl();
            _FlatContractGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            _FlatContractGrid.RowDoubleClicked += delegate(object sender, EventArgs e) { aEditContract.PerformClick(); };
            aCarContractTabPage.Controls.Add(_CarRentalEdit);
            _CarRentalEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            // Owners are loaded for flats here; LoadOwner is public and can be called again later
            // with another EventType to swap the list.
            LoadBuilding();
            LoadOwner(EventType.Flat);
            InitRefControlEdit();
            aSalesType.Caption = "銷售類別";
            aSalesType.Type = ListingType.SalesType;
            // The check query has a single {0} slot for a listing id and finds flats that refer to
            // it through flat_lst_auto_id. For aBank below, one such query is registered for each
            // table that refers to a bank: mortgages, payments and payment lots.
            aSalesType.CheckSql = "select * from Flat where flat_lst_auto_id = {0}";
            aSalesType.LoadData();

            aBank.Caption = "按揭銀行";
            aBank.Type = ListingType.Bank;
            aBank.CheckSql = "select * from FlatMortgage where mor_bank_auto_id = {0}";
            aBank.CheckSqlList.Add("select * from FlatPayment where flp_bank_auto_id = {0}");
            aBank.CheckSqlList.Add("select * from PaymentLot where plot_bank_auto_id = {0}");
            aBank.LoadData();
            aBank.SetCommandVisible(false); 
            aPaymentGrid.FilterVisible = true;
            // The payment grid loads its chart of accounts once, when the control is built.
            aPaymentGrid.LoadChartOfAccount();
            aDateRegister.Value = new DateTime(2000, 1, 1);
            aDateAudit.Value = new DateTime(2000, 1, 1);

            ClearData();
            RefreshDateFormat();
        }
        /// <summary>
        /// Rebuilds both CaptionEdit panels from scratch. Existing entries are cleared, entries
        /// from a fresh GetCarControlList call are copied in by key, and the column count is
        /// assigned before LoadControlInfo is called. The main panel gets the basic layout in two
        /// columns; the contract panel gets the rental layout in three.
        /// </summary>
        void InitRefControlEdit()
        {
            aMainCaptionEdit.ControlInfoList.Clear();
            foreach (KeyValuePair<string, CaptionEdit.ControlInfo> p in GetCarControlList(true))
            {
                aMainCaptionEdit.ControlInfoList[p.Key] = p.Value;
            }
            aMainCaptionEdit.ColumnCount = 2;
            aMainCaptionEdit.LoadControlInfo();

            _CarRentalEdit.ControlInfoList.Clear();
            foreach (KeyValuePair<string, CaptionEdit.ControlInfo> p in GetCarControlList(false))
            {
                _CarRentalEdit.ControlInfoList[p.Key] = p.Value;
            }
            _CarRentalEdit.ColumnCount = 3;
            _CarRentalEdit.LoadControlInfo();
        }
        /// <summary>
        /// Names that InitRemark never registered are ignored, so a value sent to an unknown remark
        /// is silently dropped.
        /// </summary>
        public void SetRemarkValue(string pField, string pValue)
        {
            if (RemarkInputList.ContainsKey(pField))
            {
                RemarkInputList[pField].Text = pValue;
            }
        }
        /// <summary>
        /// Returns an empty string for an unregistered field, so a caller cannot tell a missing
        /// remark from a blank one.
        /// </summary>
        public string GetRemarkValue(string pField)
        {
            if (RemarkInputList.ContainsKey(pField))
            {
                return RemarkInputList[pField].Text;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Adds one multiline tab to aExtraTab for each field name and records its text box under
        /// that name. Tab captions are numbered from 2, so three names give tabs numbered 2, 3 and
        /// 4. The dictionary is cleared first, but tabs already in aExtraTab are left where they
        /// are. A repeated name adds a second tab, and its text box replaces the first one in
        /// RemarkInputList.
        /// </summary>
        public void InitRemark(params string[] pFieldList)
        {
            RemarkInputList.Clear();
            int index = 2;
            foreach (string f in pFieldList)
            {
                TextBox t = new TextBox();
                TabPage newTab = new TabPage(string.Format("備註 {0}",index++));
                newTab.Padding = new Padding(3);
                t.Multiline = true;
                t.ScrollBars = ScrollBars.Both;
                t.Dock = DockStyle.Fill;
                t.Visible = true;
                newTab.Controls.Add(t);
                aExtraTab.TabPages.Add(newTab);
                RemarkInputList[f] = t;
            }
        }
        /// <summary>
        /// Gives the main panel a layout of caption and value pairs in three columns, passed
        /// straight to CaptionEdit.LoadSetting. The literal "newcolumn" is used as the caption of
        /// separator entries. Its keys reuse numbers from GetCarControlList with different
        /// captions, so the same FlatRef column is labelled differently depending on which layout
        /// was loaded.
        /// </summary>
        void LoadRefEdit()
        {
            Dictionary<string, KeyValuePair<string, string>> CarControlList = new Dictionary<string, KeyValuePair<string, string>>();
            CarControlList["6"] = new KeyValuePair<string, string>("公司中文名稱:", "");
            CarControlList["7"] = new KeyValuePair<string, string>("公司英文名稱:", "");
            CarControlList["8"] = new KeyValuePair<string, string>("BR:", "");
            CarControlList["9"] = new KeyValuePair<string, string>("CI:", "");

            CarControlList["newcolumn1"] = new KeyValuePair<string, string>("newcolumn", "");
            CarControlList["1"] = new KeyValuePair<string, string>("機車車行駛證:", "");

            CarControlList["2"] = new KeyValuePair<string, string>("封閉道路許可證:", "");

            CarControlList["3"] = new KeyValuePair<string, string>("智能車載電子卡:", "");

            CarControlList["4"] = new KeyValuePair<string, string>("批文:", "");

            CarControlList["5"] = new KeyValuePair<string, string>("批文日期:", "");

            CarControlList["newcolumn2"] = new KeyValuePair<string, string>("newcolumn", "");
            CarControlList["10"] = new KeyValuePair<string, string>("行駛證:", "");

            CarControlList["11"] = new KeyValuePair<string, string>("禁區紙:", "");

            CarControlList["12"] = new KeyValuePair<string, string>("香港牌簿車牌號碼:", "");

            CarControlList["13"] = new KeyValuePair<string, string>("車主名稱:", "");

            aMainCaptionEdit.ColumnCount = 3;
            aMainCaptionEdit.LoadSetting(CarControlList);
        }
        /// <summary>
        /// Copies the flat's FlatRef row into every numbered field of both caption panels, or
        /// blanks them all when no row exists. Keys 1 to 40 are tried, and each key may match a
        /// top-level main-panel field, a top-level contract field, a child field, or nothing. A
        /// ref_ column is read only when a field matches, so the table needs columns only for the
        /// keys in use. For example, key 14 fills the main panel's entry from ref_14, while key 32
        /// is found only as a child of 31_caption.
        /// </summary>
        public void LoadRefControlData(Int64 pAutoID)
        {
            // If several rows share the flat id, only the first row of the result is used.
            DataTable dt = Common.DBController.Fill(string.Format("select * from [FlatRef] where ref_flat_auto_id = {0}", pAutoID));
            if (dt.Rows.Count > 0)
            {
                for (int index = 1; index <= 40; index++)
                {
                    if (aMainCaptionEdit.ControlInfoList.ContainsKey(index.ToString()))
                    {
                        // ToString turns a database null into an empty string. RefreshValue is
                        // called after every assignment to Value, in both panels and for child
                        // fields.
                        aMainCaptionEdit.ControlInfoList[index.ToString()].Value = dt.Rows[0]["ref_" + index.ToString()].ToString();
                        aMainCaptionEdit.ControlInfoList[index.ToString()].RefreshValue();
                    }

                    if (_CarRentalEdit.ControlInfoList.ContainsKey(index.ToString()))
                    {
                        _CarRentalEdit.ControlInfoList[index.ToString()].Value = dt.Rows[0]["ref_" + index.ToString()].ToString();
                        _CarRentalEdit.ControlInfoList[index.ToString()].RefreshValue();
                    }

                    // Child fields such as 31 to 33 are not top-level entries, so they are looked
                    // up separately here. A null result means no child carries this key.
                    CaptionEdit.ControlInfo c = _CarRentalEdit.GetChildControl(index.ToString());
                    if (c != null)
                    {
                        c.Value = dt.Rows[0]["ref_" + index.ToString()].ToString();
                        c.RefreshValue();
                    }

                }

                // The three remark columns are read whenever a row exists, but each value only
                // reaches a text box if InitRemark registered that name.
                SetRemarkValue("ref_remark1", dt.Rows[0]["ref_remark1"].ToString());
                SetRemarkValue("ref_remark2", dt.Rows[0]["ref_remark2"].ToString());
                SetRemarkValue("ref_remark3", dt.Rows[0]["ref_remark3"].ToString());
            }
            else
            {

                // When there is no row, every field and remark is set to an empty string, so
                // values left from a previously shown flat do not stay on screen.
                for (int index = 1; index <= 40; index++)
                {
                    if (aMainCaptionEdit.ControlInfoList.ContainsKey(index.ToString()))
                    {
                        aMainCaptionEdit.ControlInfoList[index.ToString()].Value = "";
                        aMainCaptionEdit.ControlInfoList[index.ToString()].RefreshValue();
                    }

                    if (_CarRentalEdit.ControlInfoList.ContainsKey(index.ToString()))
                    {
                        _CarRentalEdit.ControlInfoList[index.ToString()].Value = "";
                        _CarRentalEdit.ControlInfoList[index.ToString()].RefreshValue();
                    }

                    CaptionEdit.ControlInfo c = _CarRentalEdit.GetChildControl(index.ToString());
                    if (c != null)
                    {
                        c.Value = "";
                        c.RefreshValue();
                    }

                }

                SetRemarkValue("ref_remark1", "");
                SetRemarkValue("ref_remark2", "");
                SetRemarkValue("ref_remark3", "");
            }
        }
        /// <summary>
        /// Writes FlatRef values straight into aMainCaptionEdit.TextBoxList for keys 1 to 20. It
        /// bypasses the ControlInfo values and the contract panel, so keys above 20 and child
        /// fields are left as they were.
        /// </summary>
        public void LoadRefData(Int64 pAutoID)
        {
            DataTable dt = Common.DBController.Fill(string.Format("select * from [FlatRef] where ref_flat_auto_id = {0}", pAutoID));
            if (dt.Rows.Count > 0)
            {
                for (int index = 1; index <= 20; index++)
                {
                    if (aMainCaptionEdit.TextBoxList.ContainsKey(index.ToString()))
                        aMainCaptionEdit.TextBoxList[index.ToString()].Text = dt.Rows[0]["ref_" + index.ToString()].ToString();
                }
            }
            else
            {
                for (int index = 1; index <= 20; index++)
                {
                    if (aMainCaptionEdit.TextBoxList.ContainsKey(index.ToString()))
                        aMainCaptionEdit.TextBoxList[index.ToString()].Text = "";
                }
            }
        }
        /// <summary>
        /// Only enabled buildings appear, sorted by name, and the combo's selected value is the
        /// building's _auto_id.
        /// </summary>
        void LoadBuilding()
        {
            DataTable dt = Common.DBController.Fill("select * from [Building] where blg_enabled=1 order by blg_name");
            aArea.DataSource = dt;
            aArea.ValueMember = "_auto_id";
            aArea.DisplayMember = "blg_name";
        }
        /// <summary>
        /// Owners are filtered by pType's integer value. Each owner combo gets its own copy of the
        /// owner table as its source.
        /// </summary>
        public void LoadOwner(EventType pType)
        {
            // The integer value of pType is matched against own_type, so passing EventType.Flat
            // lists only owners of that type.
            DataTable dt = Common.DBController.Fill(string.Format("select * from [Owner] where own_enabled=1 and own_type = {0} order by own_name", (int)pType));
            aOwner.DataSource = dt;
            aOwner.ValueMember = "_auto_id";
            aOwner.DisplayMember = "own_name";

            // A separate copy is needed because two combo boxes bound to the same DataTable share
            // one currency position through the BindingContext. With a shared table, choosing an
            // owner in one combo would move the other.
            aOwner2.DataSource = dt.Copy();
            aOwner2.ValueMember = "_auto_id";
            aOwner2.DisplayMember = "own_name";
        }
        /// <summary>
        /// Reloads ContactDetail and rebinds the contact grid. An id of -1 runs the same query with
        /// where 1=0, which returns no rows but keeps every column the grid binds to. The left join
        /// keeps contacts that have no department, whose lst_name is then null. Rows come back in
        /// flc_index order.
        /// </summary>
        private void LoadDetail(Int64 pAutoID)
        {
            if (pAutoID == -1)
            {
                ContactDetail = Common.DBController.Fill(string.Format(@"select FlatContact.*, Listings.lst_name  from FlatContact
                                                                    left join Listings on FlatContact.flc_depart_auto_id = Listings._auto_id
                                                                    where 1=0 order by flc_index", pAutoID));
                aContact.DataSource = new DataView(ContactDetail);
            }
            else
            {
                ContactDetail = Common.DBController.Fill(string.Format(@"select FlatContact.*, Listings.lst_name  from FlatContact
                                                                    left join Listings on FlatContact.flc_depart_auto_id = Listings._auto_id
                                                                    where flc_flat_auto_id = {0} order by flc_index", pAutoID));
                aContact.DataSource = new DataView(ContactDetail);
            }
        }
        /// <summary>
        /// Cleans a comma-separated id list taken from settings. Each entry is trimmed and kept
        /// only if it parses as a long, then the survivors are joined again. For example, " 12,
        /// abc,7 ,," gives "12,7". Null, empty or wholly invalid input gives an empty string, which
        /// LoadCost treats as no accounts configured.
        /// </summary>
        static string ToIdList(string pList)
        {
            if (string.IsNullOrEmpty(pList)) return "";
            return string.Join(",", pList.Split(',').Select(s => s.Trim()).Where(s => { long v; return long.TryParse(s, out v); }).ToArray());
        }
        /// <summary>
        /// Fills the cost grid with maintenance expenses in two sets. The first is the flat's own
        /// rows; the second is history rows booked against other Flat records that share its
        /// building, number, floor and block. Both sets are limited to the Maintenance expense type
        /// and to the account ids in the maintenance setting. With id -1 both filters stay 1=0, so
        /// the grid gets an empty table that still has the full column set.
        /// </summary>
        private void LoadCost(Int64 pAutoID)
        {
          
            string sql = "1=0";
            string sql2 = "1=0";//aginst auto pay and history
            if (pAutoID == -1)
            {
            }
            else
            {
                sql = string.Format("exp_flat_auto_id = {0}", pAutoID);
                // The flat's building and unit fields are read back from the database to find
                // other records for the same unit. If the row is gone, sql2 stays 1=0 and no
                // history is loaded.
                DataTable thisFlat = Common.DBController.Fill(string.Format("select * from [Flat] where _auto_id = {0}", pAutoID));
                if (thisFlat.Rows.Count > 0)
                {
                    DataRow r = thisFlat.Rows[0];
                    // For flat 5 in building 3 with number A, floor 2 and block 1, this matches
                    // expenses of any other flat record with those four values. Flat 5's own
                    // expenses are excluded because the first query already returns them.
                    sql2 = string.Format(@" (exp_flat_auto_id <> {0} 
                                                    and flat.flat_blg_auto_id = {1}
                                                    and flat.flat_number = '{2}'
                                                    and flat.flat_floor = '{3}'
                                                    and flat.flat_block = '{4}') ", Common.ReplaceSqlQuote(pAutoID, r["flat_blg_auto_id"], r["flat_number"], r["flat_floor"], r["flat_block"]));
                }
            }
            sql += string.Format(" and exp_type = {0}", (int)ExpenseType.Maintenance);
            sql2 += string.Format(" and exp_type = {0}", (int)ExpenseType.Maintenance);
            string accountList = ToIdList(Common.GetSetting("maintenance", ""));
            // Without valid ids the clause falls back to in (0), which keeps the SQL well formed,
            // since an empty in () list is a syntax error.
            if (string.IsNullOrEmpty(accountList))
            {
                sql += " and exp_acc_auto_id in (0) ";
                sql2 += " and exp_acc_auto_id in (0) ";
            }
            else
            {
                sql += string.Format(" and exp_acc_auto_id in ({0}) ", accountList);
                sql2 += string.Format(" and exp_acc_auto_id in ({0}) ", accountList);
            }
            string psql = string.Format(@"select FlatExpense.*, Account.acc_name, Flat.flat_code, 0 as is_history
                                                                    from [FlatExpense]
                                                                    inner join [Account] on Account._auto_id = FlatExpense.exp_acc_auto_id
                                                                    inner join [Flat] on Flat._auto_id = FlatExpense.exp_flat_auto_id
                                                                    where {0} order by exp_date desc", sql);
            DataTable dt = Common.DBController.Fill(psql);

            psql = string.Format(@"select FlatExpense.*, Account.acc_name, Flat.flat_code, 1 as is_history
                                                                    from [FlatExpense]
                                                                    inner join [Account] on Account._auto_id = FlatExpense.exp_acc_auto_id
                                                                    inner join [Flat] on Flat._auto_id = FlatExpense.exp_flat_auto_id
                                                                    where {0} order by exp_date desc", sql2);
            DataTable dt2 = Common.DBController.Fill(psql);
            // The merge happens only when history rows exist. Both queries use the same select
            // list, so their rows line up column by column, with is_history telling them apart.
            if (dt2.Rows.Count > 0) dt.Merge(dt2);

            // Grid-only columns are added after the merge so they cover both sets. is_checked and
            // balance start at false and 0 for each row.
            dt.Columns.Add("is_checked", typeof(Boolean));
            dt.Columns.Add("balance", typeof(Decimal));
            dt.Columns.Add("is_history_result");

            dt.Columns["is_checked"].DefaultValue = false;
            dt.Columns["balance"].DefaultValue = 0;
            dt.Columns["is_history"].DefaultValue = false;
            // Computed column: a row with is_history 1 shows an asterisk, and every other row
            // shows an empty string.
            dt.Columns["is_history_result"].Expression = "iif(is_history=1,'*','')";

            aCost.SetDataSource(new DataView(dt));
        }
        /// <summary>
        /// Loads the flat's FlatRules rows, in flr_index order, into the rules grid. Each row
        /// carries its account name and, in totalcount, the number of expenses linked to the rule
        /// through exp_flr_auto_id. The inner join drops rules whose account is not found. With id
        /// -1 the 1=0 filter yields an empty table that still has every column.
        /// </summary>
        private void LoadRules(Int64 pAutoID)
        {

            string sql = "1=0";
            if (pAutoID == -1)
            {

            }
            else
            {
                sql = string.Format("flr_flat_auto_id = {0}", pAutoID);
            }

            DataTable dt = Common.DBController.Fill(string.Format(@"select FlatRules.*, Account.acc_name 
                                                                    , isnull((select count(_auto_id) from FlatExpense where FlatExpense.exp_flr_auto_id = FlatRules._auto_id),0) as totalcount
                                                                    from [FlatRules]
                                                                    inner join [Account] on Account._auto_id = FlatRules.flr_acc_auto_id
                                                                    where {0} order by flr_index", sql));
            dt.Columns.Add("day_display", typeof(string));
            // A flr_day of -1 shows a fixed caption instead of a number; any other day is shown as
            // its text, so 15 displays as 15.
            dt.Columns["day_display"].Expression = "iif(flr_day=-1, '最後一日', Convert(flr_day, 'System.String'))";
            dt.Columns.Add("pause", typeof(bool));
            // pause is computed and is true whenever flr_enabled is anything but 1; for example, 0
            // gives true.
            dt.Columns["pause"].Expression = "flr_enabled <> 1";
            // Rows added later in the grid have no subquery result, so they start with a count of
            // 0.
            dt.Columns["totalcount"].DefaultValue = 0;
            aRules.SetDataSource(new DataView(dt));
        }
    }
}
