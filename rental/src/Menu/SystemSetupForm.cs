/*
 * Builds the system setup menu and runs two of its actions: changing the logged-in user's password
 * and editing system-wide settings. The constructor registers buttons on the menuform base and
 * calls RefreshButton once at the end. The settings button carries an OnSetupArgs, which OnSetup
 * reads back through ButtonClickArgs.Args. OnSetup fills a General.SettingsForm from Common
 * settings, GetRegisterValue entries, the AccountGroup table and the command captions, shows it
 * modally, and on OK writes the values back. Non-admin users only save the year range, the next
 * numbers and the GetRegisterValue entries; everything else is written only when Common.IsAdmin is
 * true.
 */
using System;
using System.Windows.Forms;
using memdb;
using memdb.controls;
using rental.Menu;

namespace rental.Menu
{
	public class SystemSetupForm : menuform
	{
		/// <summary>
		/// Designer container, created in InitializeComponent and released in Dispose; it is null
		/// until InitializeComponent runs.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		//---------------------------------------------------------------------------
		private class OnSetupArgs : EventArgs
		{
			/// <summary>
			/// When true, OnSetup shows only the listing page with a close button; when false, it
			/// hides the listing tab and opens the editable pages.
			/// </summary>
			public bool ListingPage = true;
			public bool OtherPage = true;
			
			/// <summary>
			/// The constructor overwrites both field initializers, so the values a caller passes
			/// are the ones OnSetup reads.
			/// </summary>
			public OnSetupArgs(bool pListingPage, bool pOtherPage)
			{
				ListingPage = pListingPage;
				OtherPage = pOtherPage;
			}
		}
		
		//---------------------------------------------------------------------------
		public SystemSetupForm()
		{
			//
			// This call is required by the designer.
			//
			InitializeComponent();
			
			// Each setup button passes the result of Common.CheckUserKey for its own key as the
			// seventh argument, while the password and about buttons pass true. Handlers that need
			// extra arguments, such as EventType.Flat for the owner listing, are wrapped in
			// anonymous delegates to fit the ButtonClickArgs signature.
			AddButton("大廈資料", "setup", Keys.F2, 1, Master.BuildingEdit.OnShowListing, null, Common.CheckUserKey("setup-building"), "");
			AddButton("業主資料", "setup", Keys.F3, 1, delegate(object sender, ButtonClickArgs e) { Master.OwnerEdit.OnShowListing(sender, e, EventType.Flat); }, null, Common.CheckUserKey("setup-owner"), "");
			AddButton("牌種設定", "setup", Keys.F4, 1, delegate(object sender, ButtonClickArgs e) { Master.PriceGridEdit.OnShowListing(sender, e); }, null, Common.CheckUserKey("setup-pricegrid"), "");
			// Passes ListingPage = false, so OnSetup takes the branch that hides the listing tab.
			AddButton("其他設定", "setup", Keys.F5, 1, OnSetup, new OnSetupArgs(false, true), Common.CheckUserKey("setup-other"), "");
			AddButton("員工管理", "key", Keys.None, 1, Master.UserEdit.OnShowListing, null, Common.CheckUserKey("setup-user"), "");
			// Every user may change the password of the user logged in.
			AddButton("更改密碼", "key", Keys.None, 1, OnChangePassword, null, true, "");
			
			// The dialog result is checked, but nothing runs on OK; the using block only ensures
			// the about form is disposed after it closes.
			AddButton("關於我們", "light", Keys.None, 1, delegate(object sender, ButtonClickArgs e) { using(General.AboutForm __frmAbout = new General.AboutForm()) { if (__frmAbout.ShowDialog() == DialogResult.OK) { } } }, null, true, "");
			AddButtonSpace(2);
			AddButton("退出", "cancel", Keys.F12, 3, delegate(object sender, ButtonClickArgs e) { Close(); }, null, true, "");
			// Called once, after every AddButton and AddButtonSpace call.
			RefreshButton();
		}
		
		//---------------------------------------------------------------------------
		private void OnChangePassword(object sender, ButtonClickArgs e)
		{
			using(ChangePasswordForm __frmPassword = new ChangePasswordForm())
			{
				// The dialog stays open until the old password matches and the new one is confirmed.
				__frmPassword.IsValid = delegate()
				{
					// Reads the stored password for Common.LoginUser.ID on every validation
					// attempt. A null result, meaning no matching row, counts as a wrong old
					// password. The compare is case-sensitive, so "Abc" against a stored "abc"
					// fails.
					IxraFen.Database.CommandInfo __cmdCheck = new IxraFen.Database.CommandInfo("select usr_password from [User] where _auto_id = @0", IxraFen.Database.CommandType.ExecuteScalar, false);
					__cmdCheck.AddParameter("@0", System.Data.DbType.Int64, Common.LoginUser.ID);
					Common.DBController.Execute(__cmdCheck);
					if (__cmdCheck.ResultObject == null || string.Compare(__frmPassword.OldPassword, Convert.ToString(__cmdCheck.ResultObject), false) != 0)
					{
						Common.ShowMessage("舊密碼錯誤！", IxraFen.General.Message.MessageType.Error);
						return false;
					}
					// The checks run in a fixed order (old password, then empty new password, then
					// mismatch with the confirmation), and each returns on its first failure, so
					// the user sees one error at a time.
					if (string.IsNullOrEmpty(__frmPassword.NewPassword))
					{
						Common.ShowMessage("請輸入新密碼！", IxraFen.General.Message.MessageType.Error);
						return false;
					}
					if (string.Compare(__frmPassword.NewPassword, __frmPassword.ConfirmPassword, false) != 0)
					{
						Common.ShowMessage("新密碼與確定密碼不相同！", IxraFen.General.Message.MessageType.Error);
						return false;
					}
					return true;
				};
				// The update runs only when the dialog returns OK. The new password is stored as
				// entered in a string parameter, keyed by the same user id, and the success
				// message appears only when Execute returns true.
				if (__frmPassword.ShowDialog() == DialogResult.OK)
				{
					IxraFen.Database.CommandInfo __cmd = new IxraFen.Database.CommandInfo("update [User] set usr_password = @1 where _auto_id = @0", IxraFen.Database.CommandType.Text, false);
					__cmd.AddParameter("@0", System.Data.DbType.Int64, Common.LoginUser.ID);
					__cmd.AddParameter("@1", System.Data.DbType.String, __frmPassword.NewPassword);
					if (Common.DBController.Execute(__cmd))
						Common.ShowMessage("密碼已更改。", IxraFen.General.Message.MessageType.Information);
				}
			}
		}
		
		//---------------------------------------------------------------------------
		private void OnSetup(object sender, EventArgs e)
		{
			// Expects e to be a ButtonClickArgs whose Args is an OnSetupArgs, as the constructor
			// supplies. Any other argument type throws InvalidCastException here, and a null Args
			// passes the cast but throws NullReferenceException when ListingPage is read.
			OnSetupArgs __sendArgs = (OnSetupArgs)((ButtonClickArgs)e).Args;
			using(General.SettingsForm __frmNew = new General.SettingsForm())
			{
				// Loading stays true while every property below is assigned and is cleared only
				// just before ShowDialog, so it brackets the whole population step.
				__frmNew.Loading = true;
				__frmNew.Icon = this.Icon;
				
				decimal __decYearBefore = 5;
				decimal __decYearAfter = 3;
				string __sYearBefore = Common.GetSetting("passyears", "5");
				string __sYearAfter = Common.GetSetting("forecastyears", "3");
				// TryParse always overwrites its out argument, so the initial 5 and 3 are never
				// used. A stored value that fails to parse, such as "x", yields 0 years.
				decimal.TryParse(__sYearBefore, out __decYearBefore);
				decimal.TryParse(__sYearAfter, out __decYearAfter);
				
				__frmNew.ImagePath = Common.GetRegisterValue("Path", "flat-image", "");
				
				// An exception anywhere in this block shows a message and skips the block's
				// remaining assignments, but OnSetup continues and still opens the dialog.
				try
				{
					__frmNew.YearBefore = __decYearBefore;
					__frmNew.YearAfter = __decYearAfter;
					// Next numbers are read for kinds 1, 2 and 3. The same three kinds are written
					// back through SetInvoiceCode only when GetChangeNextNumber reports a change.
					__frmNew.SetNextNumber(1, Common.GetInvoiceCode(1, true, true));
					__frmNew.SetNextNumber(2, Common.GetInvoiceCode(2, true, true));
					__frmNew.SetNextNumber(3, Common.GetInvoiceCode(3, true, true));
					
					__frmNew.GeneralPrinter = Common.GetRegisterValue("Printer", "generalprinter", "");
					__frmNew.ReportPrinter = Common.GetRegisterValue("Printer", "reportprinter", "");
					
					__frmNew.ReportDesigner = Common.GetRegisterValue("Design", "report", "");
				}
				catch (Exception ex) { Common.ShowMessage("發生錯誤" + Environment.NewLine + ex.Message, IxraFen.General.Message.MessageType.MessageBox); }
				
				// This form's settings button always passes false here, so it takes the else
				// branch.
				if (__sendArgs.ListingPage)
				{
					__frmNew.ShowCloseButtonOnly();
					__frmNew.ShowListingOnly();
					__frmNew.Text = "選擇設定";
				}
				else
				{
					__frmNew.HideListingTabPage();
				}
				
				// The group editor is filled only when AccountGroup has at least three rows. The
				// dictionary maps each _auto_id to (grp_code, grp_accname), and a later duplicate
				// id would overwrite an earlier one. The save path uses the same three-row
				// threshold and writes each pair back by that id.
				System.Data.DataTable __data = Common.DBController.Fill("select * from AccountGroup order by _auto_id");
				if (__data.Rows.Count >= 3)
				{
					System.Collections.Generic.Dictionary<long, System.Tuple<string,string>> __groups = new System.Collections.Generic.Dictionary<long, Tuple<string,string>>();
					foreach (System.Data.DataRow row in __data.Rows)
					{
						__groups[Convert.ToInt64(row["_auto_id"])] = new Tuple<string, string>(row["grp_code"].ToString(), row["grp_accname"].ToString());
					}
					__frmNew.SetGroupData(__groups);
				}
				
				__frmNew.GroupBalanceCode = Common.GetSetting("group_balance_code", "");
				__frmNew.GroupBalanceName = Common.GetSetting("group_balance_name", "");
				// Chart-of-account ids default to -1 when the setting is absent. They are written
				// back only when the form sets ChangeCOA.
				__frmNew.COAMortgage = Common.GetSetting<long>("coa_mortgage", -1);
				__frmNew.COAMortgageInterest = Common.GetSetting<long>("coa_mortgage_int", -1);
				__frmNew.COALand = Common.GetSetting<long>("coa_land", -1);
				__frmNew.COARate = Common.GetSetting<long>("coa_rate", -1);
				__frmNew.COAFee = Common.GetSetting<long>("coa_fee", -1);
				__frmNew.COAInsurance = Common.GetSetting<long>("coa_insurance", -1);
				__frmNew.COAWater = Common.GetSetting<long>("coa_water", -1);
				__frmNew.COAElectric = Common.GetSetting<long>("coa_electric", -1);
				__frmNew.COAProfitLoss = Common.GetSetting<long>("coa_pl", -1);
				__frmNew.COARetainedProfitLoss = Common.GetSetting<long>("coa_rpl", -1);
				
				__frmNew.SystemInitDate = Common.GetSystemStartDate().Date;
				__frmNew.CompanyFullName = Common.GetSetting("comp_name", "DEMO Company");
				__frmNew.CompanyAddress = Common.GetSetting("comp_address", "");
				__frmNew.CompanyTel = Common.GetSetting("comp_tel", "");
				__frmNew.CompanyFax = Common.GetSetting("comp_fax", "");
				__frmNew.CompanyEmail = Common.GetSetting("comp_email", "");
				__frmNew.ReceiptFooter = Common.GetSetting("comp_rec_footer", "");
				__frmNew.DebitNoteFooter = Common.GetSetting("comp_dn_footer", "");
				__frmNew.DebitNoteDetails = Common.GetSetting("comp_dn_details", "");
				__frmNew.ReportSumFlatMortgage = Common.GetSetting("report_sumflat_mor", "");
				__frmNew.ReportSumFlat = Common.GetSetting("report_sumflat", "");
				__frmNew.ReportSumCar = Common.GetSetting("report_sumcar", "");
				__frmNew.ReportSumCOAOthers = Common.GetSetting<long>("report_sumother", -1);
				__frmNew.ReportSumCOAMaintenance = Common.GetSetting<long>("report_summain", -1);
				// Colors are stored as the int from Color.ToArgb and rebuilt with Color.FromArgb,
				// so a save and reload returns the same ARGB value. A missing setting yields
				// Transparent.
				int __iFlatRedColor = Common.GetSetting<int>("color_rent", System.Drawing.Color.Transparent.ToArgb());
				int __iFlatBlueColor = Common.GetSetting<int>("color_paidrent", System.Drawing.Color.Transparent.ToArgb());
				int __iMainForeColor = Common.GetSetting<int>("color_mainheaderfore", System.Drawing.Color.Transparent.ToArgb());
				int __iMainBackColor = Common.GetSetting<int>("color_mainheaderback", System.Drawing.Color.Transparent.ToArgb());
				__frmNew.ColorRent = System.Drawing.Color.FromArgb(__iFlatRedColor);
				__frmNew.ColorPaidRent = System.Drawing.Color.FromArgb(__iFlatBlueColor);
				__frmNew.ColorMainHeaderFore = System.Drawing.Color.FromArgb(__iMainForeColor);
				__frmNew.ColorMainHeaderBack = System.Drawing.Color.FromArgb(__iMainBackColor);
				
				long __lDailyAccount = -1;
				long __lMonthlyAccount = -1;
				long __lYearlyAccount = -1;
				long __lDailyAccountDeposit = -1;
				long __lMonthlyAccountDeposit = -1;
				long __lYearlyAccountDeposit = -1;
				// long.TryParse writes 0 on failure, so an unparsable stored id becomes 0, not -1.
				// The -1 applies only when the setting is absent and GetSetting returns the "-1"
				// default.
				long.TryParse(Common.GetSetting("dialyaccount", "-1"), out __lDailyAccount);
				long.TryParse(Common.GetSetting("monthaccount", "-1"), out __lMonthlyAccount);
				long.TryParse(Common.GetSetting("yearaccount", "-1"), out __lYearlyAccount);
				long.TryParse(Common.GetSetting("dialyaccountdeposit", "-1"), out __lDailyAccountDeposit);
				long.TryParse(Common.GetSetting("monthaccountdeposit", "-1"), out __lMonthlyAccountDeposit);
				long.TryParse(Common.GetSetting("yearaccountdeposit", "-1"), out __lYearlyAccountDeposit);
				__frmNew.DailyAccount = __lDailyAccount;
				__frmNew.MonthlyAccount = __lMonthlyAccount;
				__frmNew.YearlyAccount = __lYearlyAccount;
				__frmNew.DailyAccountDeposit = __lDailyAccountDeposit;
				__frmNew.MonthlyAccountDeposit = __lMonthlyAccountDeposit;
				__frmNew.YearlyAccountDeposit = __lYearlyAccountDeposit;
				
				__frmNew.ContractRemark = Common.GetSetting("contract_remark", "");
				__frmNew.ContractPayable1 = Common.GetSetting("contract_payable1", "");
				__frmNew.ContractAccount1 = Common.GetSetting("contract_account1", "");
				__frmNew.ContractBank1 = Common.GetSetting("contract_bank1", "");
				__frmNew.ContractPayable2 = Common.GetSetting("contract_payable2", "");
				__frmNew.ContractAccount2 = Common.GetSetting("contract_account2", "");
				__frmNew.ContractBank2 = Common.GetSetting("contract_bank2", "");
				__frmNew.ContractLeftFooter = Common.GetSetting("contract_leftfooter", "");
				__frmNew.ContractRightFooter = Common.GetSetting("contract_rightfooter", "");
				__frmNew.ContractFooterNote = Common.GetSetting("contract_footernote", "");
				__frmNew.InvoiceRemark = Common.GetSetting("invoice_remark", "");
				__frmNew.DepositRemark = Common.GetSetting("deposit_remark", "");
				__frmNew.SMSLink = Common.GetSetting("sms_link", "");
				__frmNew.WebClientLink = Common.GetSetting("webcustomer_link", "");
				
				// Contract and customer next numbers reach the form as strings and are parsed back
				// to int on save, so a non-numeric entry is not saved.
				__frmNew.ContractNextNumber = Common.GetContractCode(true, true);
				__frmNew.CustomerNextNumber = Common.GetCustomerCode(true, true);
				
				// The default receipt template has placeholders in braces. It is written to the
				// settings only if an admin confirms the dialog.
				__frmNew.SMSReceipt = Common.GetSetting("sms_invoice_receipt", "[{company}]，親愛的{custname}，在。[{paiddate}]已收到您的款項︰{paidamount}，發票編號︰{invcode}。謝謝您的支持，{company}上。");
				__frmNew.SMSNotice = Common.GetSetting("sms_invoice_notice", "");
				
				int __iRefreshInterval = 60;
				// The form value is assigned only when parsing succeeds, so a bad stored value
				// leaves the form's own RefreshInterval. By contrast, the if/else blocks below
				// explicitly fall back to 60, 120 and 6.
				if (int.TryParse(Common.GetSetting("refreshinterval", "60"), out __iRefreshInterval))
				{
					__frmNew.RefreshInterval = __iRefreshInterval;
				}
				
				int __iMinuteCutHalf = 0;
				if (int.TryParse(Common.GetSetting("minutecuthalf", "0"), out __iMinuteCutHalf))
				{
					__frmNew.MinuteCutHalf = __iMinuteCutHalf;
				}
				
				int __iMinuteCut = 0;
				// The default string is "30", but the save path clamps MinuteCut to 31–59, so an
				// untouched default is stored as 31 once an admin saves. MinuteCutHalf's default
				// of 0 is likewise raised to 1.
				if (int.TryParse(Common.GetSetting("minutecut", "30"), out __iMinuteCut))
				{
					__frmNew.MinuteCut = __iMinuteCut;
				}
				
				
				int __iMinuteNoCount = 60;
				if (int.TryParse(Common.GetSetting("minutenocount", "60"), out __iMinuteNoCount))
					__frmNew.MinuteNoCount = __iMinuteNoCount;
				else
					__frmNew.MinuteNoCount = 60;
				
				int __iTotalMinMinute = 120;
				if (int.TryParse(Common.GetSetting("totalminminute", "120"), out __iTotalMinMinute))
					__frmNew.TotalMinMinute = __iTotalMinMinute;
				else
					__frmNew.TotalMinMinute = 120;
				
				int __iRoundAmount = 6;
				if (int.TryParse(Common.GetSetting("roundamount", "6"), out __iRoundAmount))
					__frmNew.RoundAmount = __iRoundAmount;
				else
					__frmNew.RoundAmount = 6;
				
				__frmNew.NameList = Common.GetSetting("name_toplist", "");
				__frmNew.NameListHide = Common.GetSetting("name_hidelist", "");
				decimal __decNameColumn = 0;
				// Falls back to 8 columns when the setting is absent. On a parse failure the
				// form's NameColumnCount is left untouched.
				if (decimal.TryParse(Common.GetSetting("name_columncount", "8"), out __decNameColumn))
				{
					__frmNew.NameColumnCount = __decNameColumn;
				}
				
				// Builds an in-memory key/caption/value table with one row for each CommandType
				// name except Common. Caption and value come from Common.GetCommandCaption with
				// true and false respectively, using the lower-cased name.
				string[] __commands = Enum.GetNames(typeof(CommandType));
				System.Data.DataTable __dtbl = new System.Data.DataTable();
				__dtbl.Columns.Add("key", typeof(string));
				__dtbl.Columns.Add("caption", typeof(string));
				__dtbl.Columns.Add("value", typeof(string));
				foreach (string __command in __commands)
				{
					if ((CommandType)Enum.Parse(typeof(CommandType), __command) == CommandType.Common)
						continue;
					
					__dtbl.Rows.Add(__command, Common.GetCommandCaption(__command.ToLower(), true), Common.GetCommandCaption(__command.ToLower(), false));
				}
				// The grid edits this table through a DataView, and the save path reaches the same
				// table again through that view.
				__frmNew.CommandDataGrid.DataSource = new System.Data.DataView(__dtbl);
				
				__frmNew.PriceInit = Common.GetSetting("price_init", "");
				__frmNew.PriceCar = Common.GetSetting("price_car", "");
				
				int __iMaleForeColor = Common.GetSetting<int>("color_malefore", System.Drawing.Color.Blue.ToArgb());
				int __iFemaleForeColor = Common.GetSetting<int>("color_femalefore", System.Drawing.Color.Red.ToArgb());
				__frmNew.MaleForeColor = System.Drawing.Color.FromArgb(__iMaleForeColor);
				__frmNew.FemaleForeColor = System.Drawing.Color.FromArgb(__iFemaleForeColor);
				
				int __iCustomerColor = Common.GetSetting<int>("color_customerpay", System.Drawing.Color.Red.ToArgb());
				int __iCompanyColor = Common.GetSetting<int>("color_companypay", System.Drawing.Color.Green.ToArgb());
				__frmNew.CustomerPay = System.Drawing.Color.FromArgb(__iCustomerColor);
				__frmNew.CompanyPay = System.Drawing.Color.FromArgb(__iCompanyColor);
				
				__frmNew.CustomerPayText = Common.GetSetting("color_customerpaytext", "客戶應付");
				__frmNew.CompanyPayText = Common.GetSetting("color_companypaytext", "公司應付");
				
				__frmNew.Keypad = Common.GetSetting("keypad", "");
				// Flags are stored as "1" or "0", and only an exact "1" reads as true. A missing
				// customer_showalias or floor_cust_exist setting therefore defaults to true.
				__frmNew.ShowCustomerAlias = (Common.GetSetting("customer_showalias", "1") == "1");
				__frmNew.FloorPlanCheckCustomerExist = (Common.GetSetting("floor_cust_exist", "1") == "1");
				__frmNew.PrintCompanyName = Common.GetSetting("print_companyname", "DEMO");
				__frmNew.Commission = Common.GetSetting("commission_comp", "");
				
				__frmNew.QRCodeFooter = Common.GetSetting("qrcode_footer", "");
				// This flag is read through GetSetting<int> and compared to 1, but it is saved as
				// "1" or "0" like the string-read flags.
				__frmNew.InvoicePrintQRCode = Common.GetSetting<int>("invoice_print_qrcode", 0) == 1;
				__frmNew.PrintHideFeatures = Common.GetSetting("print_hide_features", "0") == "1";
				
				__frmNew.FunctionQRCodeNewCustomer = Common.GetSetting("func_qrcode_newcust", "");
				
				// Mobile Device
				__frmNew.MobilePassword = Common.GetSetting("mobile_device_pass", Guid.NewGuid().ToString("N"));
				
				__frmNew.Loading = false;
				
				if (__frmNew.ShowDialog() == DialogResult.OK)
				{
					// F0 rounds to zero decimals, so a year value of 5.6 is stored as "6".
					Common.SetSetting("passyears", __frmNew.YearBefore.ToString("f0"));
					Common.SetSetting("forecastyears", __frmNew.YearAfter.ToString("f0"));
					
					// Invoice, contract and customer counters are written only when the form
					// reports a change, so counters the user did not edit are not overwritten.
					if (__frmNew.GetChangeNextNumber())
					{
						Common.SetInvoiceCode(1, __frmNew.GetNextNumber(1));
						Common.SetInvoiceCode(2, __frmNew.GetNextNumber(2));
						Common.SetInvoiceCode(3, __frmNew.GetNextNumber(3));
						
						int __iNextNumber = 0;
						// One int is reused for both parses, and a failed TryParse skips only its
						// own Set call.
						if (int.TryParse(__frmNew.ContractNextNumber, out __iNextNumber))
							Common.SetContractCode(__iNextNumber);
						if (int.TryParse(__frmNew.CustomerNextNumber, out __iNextNumber))
							Common.SetCustomerCode(__iNextNumber);
					}
					
					// These four GetRegisterValue entries are saved for every user, outside the
					// admin check below.
					Common.SetRegisterValue("Printer", "generalprinter", __frmNew.GeneralPrinter);
					Common.SetRegisterValue("Printer", "reportprinter", __frmNew.ReportPrinter);
					Common.SetRegisterValue("Design", "report", __frmNew.ReportDesigner);
					Common.SetRegisterValue("Path", "flat-image", __frmNew.ImagePath);
					
					// Everything from here on is written only for an admin. For other users, edits
					// to these fields are dropped when the dialog is disposed.
					if (Common.IsAdmin())
					{
						System.Collections.Generic.Dictionary<long, Tuple<string, string>> __groups = __frmNew.GetGroupData();
						// Needs at least three groups, matching the load check. Each row is
						// updated by its _auto_id, with the code and account name passed as
						// parameters.
						if (__groups.Count >= 3)
						{
							foreach (long __key in __groups.Keys)
							{
								string __sSql = "update AccountGroup set grp_code = @1, grp_accname = @2 where _auto_id = " + __key.ToString();
								IxraFen.Database.CommandInfo __cmd = new IxraFen.Database.CommandInfo(__sSql, IxraFen.Database.CommandType.Text, false);
								__cmd.AddParameter("@1", System.Data.DbType.String, __groups[__key].Item1);
								__cmd.AddParameter("@2", System.Data.DbType.String, __groups[__key].Item2);
								bool __bSaved = Common.DBController.Execute(__cmd);
							}
						}
						
						Common.SetSetting("group_balance_code", __frmNew.GroupBalanceCode);
						Common.SetSetting("group_balance_name", __frmNew.GroupBalanceName);
						
						// COA ids and the system start date are saved together, and only when the
						// form flags a COA change.
						if (__frmNew.ChangeCOA)
						{
							Common.SetSetting("coa_mortgage", __frmNew.COAMortgage.ToString());
							Common.SetSetting("coa_mortgage_int", __frmNew.COAMortgageInterest.ToString());
							Common.SetSetting("coa_land", __frmNew.COALand.ToString());
							Common.SetSetting("coa_rate", __frmNew.COARate.ToString());
							Common.SetSetting("coa_fee", __frmNew.COAFee.ToString());
							Common.SetSetting("coa_insurance", __frmNew.COAInsurance.ToString());
							Common.SetSetting("coa_water", __frmNew.COAWater.ToString());
							Common.SetSetting("coa_electric", __frmNew.COAElectric.ToString());
							Common.SetSetting("coa_pl", __frmNew.COAProfitLoss.ToString());
							Common.SetSetting("coa_rpl", __frmNew.COARetainedProfitLoss.ToString());
							
							Common.SetSystemStartDate(__frmNew.SystemInitDate);
						}
						
						Common.SetSetting("comp_name", __frmNew.CompanyFullName);
						Common.SetSetting("comp_address", __frmNew.CompanyAddress);
						Common.SetSetting("comp_tel", __frmNew.CompanyTel);
						Common.SetSetting("comp_fax", __frmNew.CompanyFax);
						Common.SetSetting("comp_email", __frmNew.CompanyEmail);
						Common.SetSetting("comp_rec_footer", __frmNew.ReceiptFooter);
						Common.SetSetting("comp_dn_footer", __frmNew.DebitNoteFooter);
						Common.SetSetting("comp_dn_details", __frmNew.DebitNoteDetails);
						
						Common.SetSetting("report_sumflat_mor", __frmNew.ReportSumFlatMortgage);
						Common.SetSetting("report_sumflat", __frmNew.ReportSumFlat);
						Common.SetSetting("report_sumcar", __frmNew.ReportSumCar);
						
						Common.SetSetting("report_sumother", __frmNew.ReportSumCOAOthers.ToString());
						Common.SetSetting("report_summain", __frmNew.ReportSumCOAMaintenance.ToString());
						
						Common.SetSetting("color_rent", __frmNew.ColorRent.ToArgb().ToString());
						Common.SetSetting("color_paidrent", __frmNew.ColorPaidRent.ToArgb().ToString());
						Common.SetSetting("color_mainheaderfore", __frmNew.ColorMainHeaderFore.ToArgb().ToString());
						Common.SetSetting("color_mainheaderback", __frmNew.ColorMainHeaderBack.ToArgb().ToString());
						Common.SetSetting("dialyaccount", __frmNew.DailyAccount.ToString());
						Common.SetSetting("monthaccount", __frmNew.MonthlyAccount.ToString());
						Common.SetSetting("yearaccount", __frmNew.YearlyAccount.ToString());
						Common.SetSetting("dialyaccountdeposit", __frmNew.DailyAccountDeposit.ToString());
						Common.SetSetting("monthaccountdeposit", __frmNew.MonthlyAccountDeposit.ToString());
						Common.SetSetting("yearaccountdeposit", __frmNew.YearlyAccountDeposit.ToString());
						
						Common.SetSetting("contract_remark", __frmNew.ContractRemark);
						Common.SetSetting("contract_payable1", __frmNew.ContractPayable1);
						Common.SetSetting("contract_account1", __frmNew.ContractAccount1);
						Common.SetSetting("contract_bank1", __frmNew.ContractBank1);
						Common.SetSetting("contract_payable2", __frmNew.ContractPayable2);
						Common.SetSetting("contract_account2", __frmNew.ContractAccount2);
						Common.SetSetting("contract_bank2", __frmNew.ContractBank2);
						Common.SetSetting("contract_leftfooter", __frmNew.ContractLeftFooter);
						Common.SetSetting("contract_rightfooter", __frmNew.ContractRightFooter);
						Common.SetSetting("contract_footernote", __frmNew.ContractFooterNote);
						Common.SetSetting("invoice_remark", __frmNew.InvoiceRemark);
						Common.SetSetting("deposit_remark", __frmNew.DepositRemark);
						Common.SetSetting("sms_link", __frmNew.SMSLink);
						Common.SetSetting("webcustomer_link", __frmNew.WebClientLink);
						
						Common.SetSetting("sms_invoice_receipt", __frmNew.SMSReceipt);
						Common.SetSetting("sms_invoice_notice", __frmNew.SMSNotice);
						
						// Clamps before saving, so an interval of 1 is stored as 3. The clamped
						// value is also written back to the form.
						if (__frmNew.RefreshInterval < 3)
							__frmNew.RefreshInterval = 3;
						Common.SetSetting("refreshinterval", __frmNew.RefreshInterval.ToString());
						
						// MinuteCutHalf is kept within 1–29 and MinuteCut within 31–59. For
						// example, 0 becomes 1 and 45 becomes 29 for the first, and 30 becomes 31
						// for the second.
						if (__frmNew.MinuteCutHalf < 1)
							__frmNew.MinuteCutHalf = 1;
						if (__frmNew.MinuteCutHalf > 29)
							__frmNew.MinuteCutHalf = 29;
						Common.SetSetting("minutecuthalf", __frmNew.MinuteCutHalf.ToString());
						
						if (__frmNew.MinuteCut < 31)
							__frmNew.MinuteCut = 31;
						if (__frmNew.MinuteCut > 59)
							__frmNew.MinuteCut = 59;
						Common.SetSetting("minutecut", __frmNew.MinuteCut.ToString());
						
						// These three values are saved as entered, with no clamping.
						Common.SetSetting("minutenocount", __frmNew.MinuteNoCount.ToString());
						Common.SetSetting("totalminminute", __frmNew.TotalMinMinute.ToString());
						Common.SetSetting("roundamount", __frmNew.RoundAmount.ToString());
						
						
						Common.SetSetting("name_toplist", __frmNew.NameList);
						Common.SetSetting("name_hidelist", __frmNew.NameListHide);
						Common.SetSetting("name_columncount", __frmNew.NameColumnCount.ToString());
						
						Common.ClearChineseNameSelection();
						
						// EndEdit commits any cell still being edited, so its text is in the table
						// before the rows are read.
						__frmNew.CommandDataGrid.EndEdit();
						System.Data.DataView __dv = __frmNew.CommandDataGrid.DataSource as System.Data.DataView;
						if (__dv != null)
						{
							// Iterates the view's underlying table, not the view, so every row is
							// saved regardless of any view filter. Each value is stored under
							// "command_" plus the lower-cased key.
							foreach (System.Data.DataRow row in __dv.Table.Rows)
							{
								string __key = row["key"].ToString();
								string __caption = row["caption"].ToString();
								string __value = row["value"].ToString();
								
								Common.SetSetting("command_" + __key.ToString().ToLower(), __value);
							}
						}
						
						Common.SetSetting("price_init", __frmNew.PriceInit);
						Common.SetSetting("price_car", __frmNew.PriceCar);
						
						Common.SetSetting("color_malefore", __frmNew.MaleForeColor.ToArgb().ToString());
						Common.SetSetting("color_femalefore", __frmNew.FemaleForeColor.ToArgb().ToString());
						
						Common.SetSetting("color_customerpay", __frmNew.CustomerPay.ToArgb().ToString());
						Common.SetSetting("color_companypay", __frmNew.CompanyPay.ToArgb().ToString());
						
						Common.SetSetting("color_customerpaytext", __frmNew.CustomerPayText);
						Common.SetSetting("color_companypaytext", __frmNew.CompanyPayText);
						
						Common.SetSetting("keypad", __frmNew.Keypad);
						Common.SetSetting("customer_showalias", __frmNew.ShowCustomerAlias ? "1" : "0");
						Common.SetSetting("floor_cust_exist", __frmNew.FloorPlanCheckCustomerExist ? "1" : "0");
						Common.SetSetting("print_companyname", __frmNew.PrintCompanyName);
						Common.SetSetting("commission_comp", __frmNew.Commission);
						
						Common.SetSetting("qrcode_footer", __frmNew.QRCodeFooter);
						Common.SetSetting("invoice_print_qrcode", __frmNew.InvoicePrintQRCode ? "1" : "0");
						Common.SetSetting("print_hide_features", __frmNew.PrintHideFeatures ? "1" : "0");
						
						Common.SetSetting("func_qrcode_newcust", __frmNew.FunctionQRCodeNewCustomer);
						
						// Mobile Device
						Common.SetSetting("mobile_device_pass", __frmNew.MobilePassword);
					}
				}
			}
		}

		//---------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container only on explicit disposal, then hands off to the
			// base class in both cases.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//---------------------------------------------------------------------------
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "SystemSetupForm";
		}
	}
}
