/*
 * Moves one Flat record between a DataRow, the editor's controls and the database. LoadData fills
 * every control from a row and then loads the child sections (mortgage, details, rules, costs,
 * files, payments, contracts) keyed by the row's _auto_id, while ClearData resets everything for a
 * new record. IsValid checks required fields and duplicate codes for the Flat or Car type, and
 * SaveData does not repeat those checks. SaveData writes the customer first, then inserts or
 * updates the Flat row through one shared parameter list @0 to @44, and then saves the child
 * sections under the resulting id. CurrentDataRow is the shared state: null means a new record,
 * otherwise it is the row being edited.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxraFen.Database;
using System.Linq;
using MessageType = IxraFen.General.Message.MessageType;

namespace rental.Master
{
    public partial class FlatEdit : UserControl
    {
        /// <summary>
        /// A null row goes to ClearData; otherwise each control is set from its column, then every
        /// child section is loaded with the row's _auto_id.
        /// </summary>
        public void LoadData(DataRow pDataRow)
        {
            // _Loading is raised for the whole fill, including ClearData or the child loads, and
            // lowered only at the very end of the method.
            _Loading = true;
            // Set before anything else, because IsValid and SaveData later use it to tell an
            // existing record (non-null) from a new one.
            CurrentDataRow = pDataRow;

            if (pDataRow != null)
            {
                // flat_blg_auto_id is converted without a null check, as is flat_lst_auto_id
                // further down, so the row must carry both; a null owner just leaves the owner
                // combo showing its previous selection.
                aArea.SelectedValue = Convert.ToInt64(pDataRow["flat_blg_auto_id"]);
                if (!pDataRow.IsNull("flat_own_auto_id")) aOwner.SelectedValue = Convert.ToInt64(pDataRow["flat_own_auto_id"]);

                // Text columns go through ToString, so a DBNull value shows as an empty string.
                aCode.Text = pDataRow["flat_code"].ToString();
                aContract.Text = pDataRow["flat_contract"].ToString();
                aFloor.Text = pDataRow["flat_floor"].ToString();
                aBlock.Text = pDataRow["flat_block"].ToString();
                aNumber.Text = pDataRow["flat_number"].ToString();
                // Sizes, prices and limits are passed to SetValue with the shared
                // Common.NumberFormat; the years and increase fields further down pass 'f1' and
                // 'f2' instead.
                aSize1.SetValue(pDataRow["flat_size1"].ToString(),Common.NumberFormat);
                aSize2.SetValue(pDataRow["flat_size2"].ToString(), Common.NumberFormat);
                aLenght.SetValue(pDataRow["flat_lenght"].ToString(), Common.NumberFormat);
                aWidth.SetValue(pDataRow["flat_width"].ToString(), Common.NumberFormat);

                // A null start or end date leaves that picker at whatever value it already held
                // rather than resetting it.
                if (!pDataRow.IsNull("flat_startdate")) aStartDate.Value = Convert.ToDateTime(pDataRow["flat_startdate"]);
                if (!pDataRow.IsNull("flat_enddate")) aEndDate.Value = Convert.ToDateTime(pDataRow["flat_enddate"]);
                aSalesType.SelectedValue = Convert.ToInt64(pDataRow["flat_lst_auto_id"]);

                aCustomerName.Text = pDataRow["cus_name"].ToString();
                aCustomeOtherName.Text = pDataRow["cus_othername"].ToString();
                // cus_main_contact is shown in aCustomeOtherName2, and SaveCustomer writes that
                // control back to the same column.
                aCustomeOtherName2.Text = pDataRow["cus_main_contact"].ToString();
                aTelephone.Text = pDataRow["cus_tel"].ToString();
                aEmail.Text = pDataRow["cus_email"].ToString();
                aCompnayFax.Text = pDataRow["cus_fax"].ToString();
                // The single cus_address string is split across three boxes by
                // Address.LoadToAddress; SaveCustomer joins them again with Address.GetAddress.
                string add = pDataRow["cus_address"].ToString();
                Address.LoadToAddress(add, aAddress1, aAddress2, aAddress3);
                aCompany.Text = pDataRow["flat_company"].ToString();

                //註冊，審核日期
                if (pDataRow.IsNull("flat_register_date"))
                {
                    // No stored register date: the picker is parked at 1 January 2000 and
                    // unchecked, and SaveData turns an unchecked picker into DBNull.
                    aDateRegister.Value = new DateTime(2000, 1, 1);
                    aDateRegister.Checked = false;
                }
                else
                {
                    DateTime dt = Convert.ToDateTime(pDataRow["flat_register_date"]);
                    // Only month and day are kept, moved onto year 2000, so the field behaves as a
                    // yearly date; a stored 2019-03-15 shows as 2000-03-15. Because 2000 is a leap
                    // year, a stored 29 February still converts without error.
                    aDateRegister.Value = new DateTime(2000, dt.Month, dt.Day);
                    aDateRegister.Checked = true;
                }

                if (pDataRow.IsNull("flat_audit_date"))
                {
                    aDateAudit.Value = new DateTime(2000, 1, 1);
                    aDateAudit.Checked = false;
                }
                else
                {
                    DateTime dt = Convert.ToDateTime(pDataRow["flat_audit_date"]);
                    aDateAudit.Value = new DateTime(2000, dt.Month, dt.Day);
                    aDateAudit.Checked = true;
                }
                // Runs only after both the register and audit pickers have their final Value and
                // Checked states.
                RefreshDateFormat();

                //按揭完成
                if (!pDataRow.IsNull("flat_mortgage_done"))
                {
                    // The box is checked only for exactly 1; null or any other number leaves it
                    // unchecked.
                    if (Convert.ToInt32(pDataRow["flat_mortgage_done"]) == 1)
                    {
                        aMortgageDone.Checked = true;
                    }
                    else aMortgageDone.Checked = false;
                }
                else aMortgageDone.Checked = false;


                aRentalSize1.SetValue(pDataRow["flat_rental_size1"].ToString(), Common.NumberFormat);
                aRentalSize2.SetValue(pDataRow["flat_rental_size2"].ToString(), Common.NumberFormat);
                aManageSize1.SetValue(pDataRow["flat_manage_size1"].ToString(), Common.NumberFormat);
                aManageSize2.SetValue(pDataRow["flat_manage_size2"].ToString(), Common.NumberFormat);
                aRental.SetValue(pDataRow["flat_rental_price"].ToString(), Common.NumberFormat);
                aManage.SetValue(pDataRow["flat_manage_price"].ToString(), Common.NumberFormat);
                aElectric.SetValue(pDataRow["flat_electric_price"].ToString(), Common.NumberFormat);
                // Unlike flat_mortgage_done above, flat_autopay is converted without a null check;
                // any value other than 1 leaves the box unchecked.
                aAutopay.Checked = Convert.ToInt32(pDataRow["flat_autopay"]) == 1;
                aAccount.Text = pDataRow["flat_account"].ToString();
                aMaxLimit.SetValue(pDataRow["flat_maxlimit"].ToString(), Common.NumberFormat);
                aRemark.Text = pDataRow["flat_remark"].ToString();
                aYears.SetValue(pDataRow["flat_years"].ToString(), "f1");
                aIncrease.SetValue(pDataRow["flat_increase"].ToString(), "f2");
                // flat_enabled is stored inverted: 0 means rent is stopped, so the box is checked
                // only for 0. GetValue is given 1 as its default, which leaves the box unchecked.
                aStopRent.Checked = Convert.ToInt32(memdb.main.GetValue(pDataRow, "flat_enabled", 1)) == 0;
                aFullAddress.Text = (memdb.main.GetValue(pDataRow, "flat_fulladdress", "")).ToString();
                aStatus.Text = (memdb.main.GetValue(pDataRow, "status", "")).ToString();
                // Each child section is loaded with the same _auto_id; SaveData saves the matching
                // sections under that id again.
                LoadDetail(Convert.ToInt64(pDataRow["_auto_id"]));
                LoadRules(Convert.ToInt64(pDataRow["_auto_id"]));
                LoadCost(Convert.ToInt64(pDataRow["_auto_id"]));
                LoadRefControlData(Convert.ToInt64(pDataRow["_auto_id"]));
                LoadMortgage(Convert.ToInt64(pDataRow["_auto_id"]));
                SetEditEnabled(false);

                aFileGrid.Enabled = true;
                aFileGrid.Clear();
                // Files are keyed by 'flat-' plus the id, so id 42 gives 'flat-42'; the grid is
                // cleared first so files from the previously shown record do not remain.
                aFileGrid.LoadFile("flat-" + Convert.ToInt64(pDataRow["_auto_id"]).ToString());

                // The payment and contract grids take the flat id directly; ClearData gives them
                // -1.
                aPaymentGrid.LoadData(Convert.ToInt64(pDataRow["_auto_id"]));
                _FlatContractGrid.LoadData(Convert.ToInt64(pDataRow["_auto_id"]));

                // The Car-type controls mirror the Flat-type ones: aCode2 copies the code text and
                // aOwner2 takes the same list position as aOwner, which selects the same owner
                // only if both combos hold the same items in the same order.
                aCode2.Text = aCode.Text;
                aOwner2.SelectedIndex = this.aOwner.SelectedIndex;
            }
            else
            {
                // ClearData also puts CurrentDataRow back to null, so the next save is an insert.
                ClearData();
            }
            _Loading = false;
        }

        /// <summary>
        /// Fills the mortgage, insurance and fire-insurance controls from the first FlatMortgage
        /// row whose mor_flat_auto_id equals pAutoID, ignoring any further matches, or resets them
        /// to zeros and today's date when no row matches.
        /// </summary>
        public void LoadMortgage(long pAutoID)
        {
            DataTable dt = Common.DBController.Fill(string.Format("select * from FlatMortgage where mor_flat_auto_id = {0}", pAutoID));
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                aBank.SelectedValue = Convert.ToInt64(dr["mor_bank_auto_id"]);
                aMortgageNo.Text = dr["mor_load"].ToString();
                aMortgageAccount.Text = dr["mor_account"].ToString();
                // mor_price and mor_fire_price go through GetValue with a default of 0.
                // mor_enddate and mor_insur_enddate are converted directly and must not be null,
                // while a null mor_fire_enddate just leaves its picker unchanged.
                aMortgageLoan.SetValue((memdb.main.GetValue(dr, "mor_price", 0)).ToString(), "n0");
                aMortgagePrice.SetValue(dr["mor_loan"].ToString(), "n0");
                aMortgagePeriod.SetValue(dr["mor_period"].ToString(), "f0");
                
                aMortgageEndDate.Value = Convert.ToDateTime(dr["mor_enddate"]);
                aMortgageInterest.SetValue(dr["mor_interest"].ToString(), "f2");
                aMortgageRate.SetValue(dr["mor_rate"].ToString(), "f2");
                aMortgageLand.SetValue(dr["mor_land"].ToString(), "f2");
                aMortgageFee.SetValue(dr["mor_fee"].ToString(), "f2");
                aMortgageInsPrice.SetValue(dr["mor_insur_price"].ToString(), "f2");
                aMortgageInsNo.Text = dr["mor_insur_no"].ToString();
                aMortgageInsPolicy.Text = dr["mor_insur_policy"].ToString();
                aMortgageInsEndDate.Value = Convert.ToDateTime(dr["mor_insur_enddate"]);

                //加入到期日與火險金額
                aFirePrice.SetValue((memdb.main.GetValue(dr, "mor_fire_price", 0)).ToString(), "f2");
                aFireNo.Text = dr["mor_fire_no"].ToString();
                aFirePolicy.Text = dr["mor_fire_policy"].ToString();
                if (!dr.IsNull("mor_fire_enddate")) aFireEndDate.Value = Convert.ToDateTime(dr["mor_fire_enddate"]);
            }
            else
            {
                // Default dates come from the database server's clock through GetSystemDateTime,
                // cut to midnight; the fire end date further down takes the local machine's date
                // instead.
                var date = Common.DBController.GetSystemDateTime().Date;
                // -1 serves as the nothing-selected value for combos here and in ClearData.
                aBank.SelectedValue = -1;
                aMortgageNo.Text = "";
                aMortgageAccount.Text = "";
                aMortgageLoan.SetValue("0","n0");
                aMortgagePrice.SetValue("0","n0");
                aMortgagePeriod.SetValue("0", "f0");
                aMortgageEndDate.Value = date;
                aMortgageInterest.SetValue("0", "f2");
                aMortgageRate.SetValue("0", "f2");
                aMortgageLand.SetValue("0", "f2");
                aMortgageFee.SetValue("0", "f2");
                aMortgageInsPrice.SetValue("0", "f2");
                aMortgageInsNo.Text = "";
                aMortgageInsPolicy.Text = "";
                aMortgageInsEndDate.Value = date;
                aFirePrice.SetValue("0", "f2");
                aFireNo.Text = "";
                aFirePolicy.Text = "";
                aFireEndDate.Value = DateTime.Now.Date;
            }
        }

        /// <summary>
        /// Resets the editor for entering a new record: text is emptied, numeric boxes set to '0',
        /// dates to today, combos to -1, and each child section is reloaded with -1, the same id
        /// SaveData treats as no record. The file grid is disabled because its files are keyed by a
        /// record id, which a new record does not have yet.
        /// </summary>
        public void ClearData()
        {
            CurrentDataRow = null;
            aStatus.Text = "";
            aArea.SelectedValue = -1;
            aOwner.SelectedValue = -1;            
            aCode2.Text = "";
            aOwner2.SelectedValue = -1;
            aCode.Text = "";
            aContract.Text = "";
            aFloor.Text = "";
            aBlock.Text = "";
            aNumber.Text = "";
            // Numeric boxes get Text '0' directly rather than going through SetValue, so they skip
            // the number formatting LoadData applies.
            aSize1.Text = "0";
            aSize2.Text = "0";
            aLenght.Text = "0";
            aWidth.Text = "0";
            aStartDate.Value = DateTime.Today;
            aEndDate.Value = DateTime.Today;
            aSalesType.SelectedValue = -1;
            aCustomerName.Text = "";
            aCustomeOtherName.Text = "";
            aCustomeOtherName2.Text = "";
            aTelephone.Text = "";
            aEmail.Text = "";
            aCompnayFax.Text = "";
            aAddress1.Text = "";
            aAddress2.Text = "";
            aAddress3.Text = "";
            aCompany.Text = "";
            aMortgageDone.Checked = false;
            aRentalSize1.Text = "0";
            aRentalSize2.Text = "0";
            aManageSize1.Text = "0";
            aManageSize2.Text = "0";
            aRental.Text = "0";
            aManage.Text = "0";
            aElectric.Text = "0";
            aAutopay.Checked = false;
            aAccount.Text = "";
            aMaxLimit.Text = "0";
            aRemark.Text = "";
            aYears.Text = "0";
            aIncrease.Text = "0";
            aStopRent.Checked = false;
            aFullAddress.Text = "";
            LoadDetail(-1);
            LoadRules(-1);
            LoadCost(-1);
            LoadRefData(-1);
            LoadMortgage(-1);
            SetEditEnabled(true);

            aFileGrid.Enabled = false;
            aFileGrid.Clear();

            // Register and audit dates return to the same unchecked 1 January 2000 state that
            // LoadData uses for null values.
            aDateRegister.Value = new DateTime(2000, 1, 1);
            aDateRegister.Checked = false;
            aDateAudit.Value = new DateTime(2000, 1, 1);
            aDateAudit.Checked = false;
            aPaymentGrid.LoadData(-1);
            _FlatContractGrid.LoadData(-1);
        }

        public void SetEditEnabled(bool pEnabled)
        {
        }

        /// <summary>
        /// Returns false after showing an error when a required field is empty or the code is
        /// already used by another Flat row. A duplicate contract number only asks for confirmation
        /// and fails when the answer is not OK. Any Type other than Flat or Car passes with no
        /// checks.
        /// </summary>
        public bool IsValid()
        {
            bool result = true;
            if (Type == EventType.Flat)
            {
                // The else-if chain stops at the first missing item, so only one message appears:
                // code first, then building, then sales type.
                if (String.IsNullOrEmpty(aCode.Text))
                {
                    Common.ShowMessage("請輸入物業號！", MessageType.Error);
                    result = false;
                }
                else if (aArea.SelectedValue == null)
                {
                    Common.ShowMessage("請選擇大廈！", MessageType.Error);
                    result = false;
                }
                else if (aSalesType.SelectedValue == null)
                {
                    Common.ShowMessage("請選擇銷售類別！", MessageType.Error);
                    result = false;
                }

                if (result)
                {
                    // A new record must not match any existing code; an existing record is
                    // compared with every row except itself.
                    if (CurrentDataRow == null)
                    {
                        DataTable dt = Common.DBController.Fill(string.Format("select _auto_id from [Flat] where [flat_code] = '{0}'", Common.ReplaceSqlQuote(aCode.Text)));
                        if (dt.Rows.Count > 0)
                        {
                            Common.ShowMessage("物業號已存在！", MessageType.Error);
                            result = false;
                        }
                        else
                        {
                            // The contract check runs only when the code is unique; an empty
                            // contract text is looked up as well, so blank contracts on other rows
                            // still raise the question.
                            dt = Common.DBController.Fill(string.Format("select _auto_id from [Flat] where [flat_contract] = '{0}'", Common.ReplaceSqlQuote(aContract.Text)));
                            if (dt.Rows.Count > 0)
                            {
                                // Only a DialogResult of OK lets validation pass; any other answer
                                // fails it.
                                if (Common.ShowMessage("租約號碼已存在！是否繼續？", MessageType.Question) != DialogResult.OK)
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        long autoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);
                        DataTable dt = Common.DBController.Fill(string.Format("select _auto_id from [Flat] where [flat_code] = '{0}' and _auto_id <> {1}", Common.ReplaceSqlQuote(aCode.Text, autoID)));
                        if (dt.Rows.Count > 0)
                        {
                            Common.ShowMessage("物業號已存在！", MessageType.Error);
                            result = false;
                        }
                        else
                        {
                            dt = Common.DBController.Fill(string.Format("select _auto_id from [Flat] where [flat_contract] = '{0}' and _auto_id <> {1}", Common.ReplaceSqlQuote(aContract.Text, autoID)));
                            if (dt.Rows.Count > 0)
                            {
                                if (Common.ShowMessage("租約號碼已存在！是否繼續？", MessageType.Question) != DialogResult.OK)
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                }
            }
            else if(Type == EventType.Car)
            {
                // Car records use aCode2 as the plate and have no building or sales-type check.
                if (String.IsNullOrEmpty(aCode2.Text))
                {
                    Common.ShowMessage("請輸入車牌！", MessageType.Error);
                    result = false;
                }

                if (result)
                {
                    if (CurrentDataRow == null)
                    {
                        // The plate is looked up in the same flat_code column as flat codes, so a
                        // car plate cannot equal any existing flat code.
                        DataTable dt = Common.DBController.Fill(string.Format("select _auto_id from [Flat] where [flat_code] = '{0}'", Common.ReplaceSqlQuote(aCode2.Text)));
                        if (dt.Rows.Count > 0)
                        {
                            Common.ShowMessage("車牌已存在！", MessageType.Error);
                            result = false;
                        }
                    }
                    else
                    {
                        long autoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);
                        DataTable dt = Common.DBController.Fill(string.Format("select _auto_id from [Flat] where [flat_code] = '{0}' and _auto_id <> {1}", Common.ReplaceSqlQuote(aCode2.Text, autoID)));
                        if (dt.Rows.Count > 0)
                        {
                            Common.ShowMessage("車牌已存在！", MessageType.Error);
                            result = false;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts when CurrentDataRow is null (autoID stays -1) and updates that row otherwise,
        /// using one parameter list for both statements. Returns the result of executing the Flat
        /// command; the customer is saved before it, so the customer is written even if the Flat
        /// command then fails.
        /// </summary>
        public bool SaveData(ref long pNewAutoID)
        {
            long autoID = -1, inv_auto_id=-1, deposit_auto_id=-1;
            bool result = false;
            string sql = "";
            if (CurrentDataRow != null) {
                autoID = Convert.ToInt64(CurrentDataRow["_auto_id"]);
                // The invoice and deposit ids are read from the loaded row and written back
                // unchanged, with no null check; a new record stores -1 for both.
                inv_auto_id = Convert.ToInt64(CurrentDataRow["flat_inv_auto_id"]);
                deposit_auto_id = Convert.ToInt64(CurrentDataRow["flat_deposit_auto_id"]);
            }

            if (autoID == -1)
            {
                sql = @"INSERT INTO [Flat]
                           ([flat_blg_auto_id]
                           ,[flat_code]
                           ,[flat_contract]
                           ,[flat_floor]
                           ,[flat_block]
                           ,[flat_number]
                           ,[flat_copy]
                           ,[flat_size1]
                           ,[flat_size2]
                           ,[flat_width]
                           ,[flat_lenght]
                           ,[flat_cus_auto_id]
                           ,[flat_company]
                           ,[flat_lst_auto_id]
                           ,[flat_startdate]
                           ,[flat_enddate]
                           ,[flat_balance]
                           ,[flat_autopay]
                           ,[flat_account]
                           ,[flat_maxlimit]
                           ,[flat_remark]
                           ,[flat_rental_size1]
                           ,[flat_manage_size1]
                           ,[flat_rental_size2]
                           ,[flat_manage_size2]
                           ,[flat_rental_price]
                           ,[flat_manage_price]
                           ,[flat_electric_price]
                           ,[flat_water_price]
                           ,[flat_lastupdate]
                           ,[flat_usr_auto_id]
                           ,[flat_timestamp]
                            ,[flat_years]
                            ,[flat_increase]
                            ,[flat_enabled]
                            ,[flat_own_auto_id]
                            ,[flat_base_auto_id]
                            ,[flat_type]
                            ,[flat_fulladdress]
                            ,[flat_register_date]
                            ,[flat_audit_date]
                            ,[flat_mortgage_done]
                            ,[flat_inv_auto_id]
                            ,[flat_deposit_auto_id])
                     VALUES
                           (@1
                           ,@2
                           ,@3
                           ,@4
                           ,@5
                           ,@6
                           ,@7
                           ,@8
                           ,@9
                           ,@10
                           ,@11
                           ,@12
                           ,@13
                           ,@14
                           ,@15
                           ,@16
                           ,@17
                           ,@18
                           ,@19
                           ,@20
                           ,@21
                           ,@22
                           ,@23
                           ,@24
                           ,@25
                           ,@26
                           ,@27
                           ,@28
                           ,@29
                           ,@30
                           ,@31
                           ,@32
                            ,@33
                            ,@34
                            ,@35
                            ,@36
                            ,@37
                            ,@38
                            ,@39
                            ,@40
                            ,@41
                            ,@42
                            ,@43
                            ,@44)";
            }
            else
            {
                // The update binds the same @37 and @38 as the insert but never references them,
                // so flat_base_auto_id and flat_type are set only when the row is inserted.
                sql = @"UPDATE [Flat]
                           SET [flat_blg_auto_id] = @1
                              ,[flat_code] = @2
                              ,[flat_contract] = @3
                              ,[flat_floor] = @4
                              ,[flat_block] = @5
                              ,[flat_number] = @6
                              ,[flat_copy] = @7
                              ,[flat_size1] = @8
                              ,[flat_size2] = @9
                              ,[flat_width] = @10
                              ,[flat_lenght] = @11
                              ,[flat_cus_auto_id] = @12
                              ,[flat_company] = @13
                              ,[flat_lst_auto_id] = @14
                              ,[flat_startdate] = @15
                              ,[flat_enddate] = @16
                              ,[flat_balance] = @17
                              ,[flat_autopay] = @18
                              ,[flat_account] = @19
                              ,[flat_maxlimit] = @20
                              ,[flat_remark] = @21
                              ,[flat_rental_size1] = @22
                              ,[flat_manage_size1] = @23
                              ,[flat_rental_size2] = @24
                              ,[flat_manage_size2] = @25
                              ,[flat_rental_price] = @26
                              ,[flat_manage_price] = @27
                              ,[flat_electric_price] = @28
                              ,[flat_water_price] = @29
                              ,[flat_lastupdate] = @30
                              ,[flat_usr_auto_id] = @31
                              ,[flat_timestamp] = @32
                                ,[flat_years] = @33
                                ,[flat_increase] = @34
                                ,[flat_enabled] = @35
                                ,[flat_own_auto_id] = @36
                                ,[flat_fulladdress] = @39
                                ,[flat_register_date] = @40
                                ,[flat_audit_date] = @41
                                ,[flat_mortgage_done] = @42
                                ,[flat_inv_auto_id] = @43
                                ,[flat_deposit_auto_id] = @44
                            WHERE _auto_id = @0";
            }

            long customerAutoID = -1;
            // The customer is written first because its id fills @12: a new flat creates a new
            // customer, an existing flat updates the customer named in flat_cus_auto_id.
            if (CurrentDataRow == null) customerAutoID = SaveCustomer(-1);
            else customerAutoID = SaveCustomer(Convert.ToInt64(CurrentDataRow["flat_cus_auto_id"]));

            long ownerAutoID = -1;
            // Owner and code come from the Flat or the Car controls depending on Type; for any
            // other Type ownerAutoID stays -1 and @2 is never added.
            if (Type == EventType.Flat) ownerAutoID = Common.GetComboID(aOwner, -1);
            else if (Type == EventType.Car) ownerAutoID = Common.GetComboID(aOwner2, -1);

            // The third argument is true only for an insert; SaveCustomer passes the same kind of
            // flag and checks command.UseAutoID before reading ResultAutoID.
            CommandInfo command = new CommandInfo(sql, IxraFen.Database.CommandType.Text, autoID == -1);
            command.AddParameter("@0", System.Data.DbType.Int64, autoID);
            command.AddParameter("@1", System.Data.DbType.Int64, Common.GetComboID(aArea, -1));
            if (Type == EventType.Flat) command.AddParameter("@2", System.Data.DbType.String, aCode.Text);
            else if (Type == EventType.Car) command.AddParameter("@2", System.Data.DbType.String, aCode2.Text);
            command.AddParameter("@3", System.Data.DbType.String, aContract.Text);
            command.AddParameter("@4", System.Data.DbType.String, aFloor.Text);
            command.AddParameter("@5", System.Data.DbType.String, aBlock.Text);
            command.AddParameter("@6", System.Data.DbType.String, aNumber.Text);
            // flat_copy, flat_balance and flat_water_price (@7, @17, @29) are always written as 0,
            // on update as well as insert.
            command.AddParameter("@7", System.Data.DbType.Decimal, 0);
            command.AddParameter("@8", System.Data.DbType.Decimal, aSize1.GetValue());
            command.AddParameter("@9", System.Data.DbType.Decimal, aSize2.GetValue());
            command.AddParameter("@10", System.Data.DbType.Decimal, aWidth.GetValue());
            command.AddParameter("@11", System.Data.DbType.Decimal, aLenght.GetValue());
            command.AddParameter("@12", System.Data.DbType.Int64, customerAutoID);
            command.AddParameter("@13", System.Data.DbType.String, aCompany.Text);
            command.AddParameter("@14", System.Data.DbType.Int64, Common.GetComboID(aSalesType, -1));
            command.AddParameter("@15", System.Data.DbType.DateTime, aStartDate.Value.Date);
            command.AddParameter("@16", System.Data.DbType.DateTime, aEndDate.Value.Date);
            command.AddParameter("@17", System.Data.DbType.Decimal, 0);
            command.AddParameter("@18", System.Data.DbType.Int32, aAutopay.Checked ? 1 : 0);
            command.AddParameter("@19", System.Data.DbType.String, aAccount.Text);
            command.AddParameter("@20", System.Data.DbType.Decimal, aMaxLimit.GetValue());
            command.AddParameter("@21", System.Data.DbType.String, aRemark.Text);
            command.AddParameter("@22", System.Data.DbType.Decimal, aRentalSize1.GetValue());
            command.AddParameter("@23", System.Data.DbType.Decimal, aManageSize1.GetValue());
            command.AddParameter("@24", System.Data.DbType.Decimal, aRentalSize2.GetValue());
            command.AddParameter("@25", System.Data.DbType.Decimal, aManageSize2.GetValue());
            command.AddParameter("@26", System.Data.DbType.Decimal, aRental.GetValue());
            command.AddParameter("@27", System.Data.DbType.Decimal, aManage.GetValue());
            command.AddParameter("@28", System.Data.DbType.Decimal, aElectric.GetValue());
            command.AddParameter("@29", System.Data.DbType.Decimal, 0);
            // lastupdate and timestamp both take the database server's time, read by two separate
            // calls; the user id @31 is always -1.
            command.AddParameter("@30", System.Data.DbType.DateTime, Common.DBController.GetSystemDateTime());
            command.AddParameter("@31", System.Data.DbType.Int64, -1);
            command.AddParameter("@32", System.Data.DbType.DateTime, Common.DBController.GetSystemDateTime());
            command.AddParameter("@33", System.Data.DbType.Decimal, aYears.GetValue());
            command.AddParameter("@34", System.Data.DbType.Decimal, aIncrease.GetValue());
            // Inverted to match LoadData: a checked stop-rent box saves flat_enabled 0, an
            // unchecked one saves 1.
            command.AddParameter("@35", System.Data.DbType.Int32, aStopRent.Checked ? 0 : 1);
            command.AddParameter("@36", System.Data.DbType.Int64, ownerAutoID);
            command.AddParameter("@37", System.Data.DbType.Int64, -1);
            // The editor's Type is stored as its integer value in flat_type, which only the insert
            // statement uses.
            command.AddParameter("@38", System.Data.DbType.Int32, (int)Type);
            command.AddParameter("@39", System.Data.DbType.String, this.aFullAddress.Text);
            // An unchecked picker saves DBNull; a checked one saves the picker's full value, which
            // carries year 2000 when it came from LoadData.
            if (aDateRegister.Checked) command.AddParameter("@40", System.Data.DbType.DateTime, aDateRegister.Value);
            else command.AddParameter("@40", System.Data.DbType.DateTime, DBNull.Value);
            if (aDateAudit.Checked) command.AddParameter("@41", System.Data.DbType.DateTime, aDateAudit.Value);
            else command.AddParameter("@41", System.Data.DbType.DateTime, DBNull.Value);
            command.AddParameter("@42", System.Data.DbType.Int32, aMortgageDone.Checked ? 1 : 0);
            command.AddParameter("@43", System.Data.DbType.Int64, inv_auto_id);
            command.AddParameter("@44", System.Data.DbType.Int64, deposit_auto_id);

            result = Common.DBController.Execute(command);
            if (result)
            {
                // pNewAutoID is overwritten on both paths; for an update the child saves below use
                // autoID, not this value.
                pNewAutoID = command.ResultAutoID;
                // Child sections are saved in the same order on both paths: details, rules,
                // reference controls, mortgage, contract.
                if (autoID == -1)
                {
                    SaveDetail(pNewAutoID);
                    SaveRules(pNewAutoID);
                    SaveRefControl(pNewAutoID);
                    SaveMortgage(pNewAutoID);
                    SaveContract(pNewAutoID);
                }
                else
                {
                    SaveDetail(autoID);
                    SaveRules(autoID);
                    SaveRefControl(autoID);
                    SaveMortgage(autoID);
                    SaveContract(autoID);
                }

                // A key file named from the flat code text plus '.code' is saved only when aCode
                // is not empty.
                if (!string.IsNullOrEmpty(aCode.Text)) aFileGrid.SaveKeyInfoFile(aCode.Text + ".code");
                
            }
            return result;
        }

        /// <summary>
        /// Inserts a Customer when pCustomerID is -1, otherwise updates that customer, from the
        /// customer controls on this editor. Returns the new id after a successful insert; after an
        /// update, or if the command fails, it returns pCustomerID unchanged, so a failed insert
        /// yields -1.
        /// </summary>
        private long SaveCustomer(long pCustomerID)
        {
            long autoID = pCustomerID;

            string sql = "";
            if (pCustomerID == -1)
            {
                sql = @"INSERT INTO [Customer]
                           ([cus_name]
                           ,[cus_othername]
                           ,[cus_main_contact]
                           ,[cus_tel]
                           ,[cus_email]
                           ,[cus_address]
                           ,[cus_remark]
                            ,[cus_fax])
                     VALUES
                           (@1
                           ,@2
                           ,@3
                           ,@4
                           ,@5
                           ,@6
                           ,@7
                            ,@8)";
            }
            else
            {
                sql = @"UPDATE [Customer]
                        SET [cus_name] = @1
                            ,[cus_othername] = @2
                            ,[cus_main_contact] = @3
                            ,[cus_tel] = @4
                            ,[cus_email] = @5
                            ,[cus_address] = @6
                            ,[cus_remark] = @7
                             ,[cus_fax] = @8
                        WHERE _auto_id = @0";
            }

            CommandInfo command = new CommandInfo(sql, IxraFen.Database.CommandType.Text, pCustomerID == -1);
            command.AddParameter("@0", System.Data.DbType.Int64, pCustomerID);
            command.AddParameter("@1", System.Data.DbType.String, aCustomerName.Text);
            command.AddParameter("@2", System.Data.DbType.String, aCustomeOtherName.Text);
            command.AddParameter("@3", System.Data.DbType.String, aCustomeOtherName2.Text);
            command.AddParameter("@4", System.Data.DbType.String, aTelephone.Text);
            command.AddParameter("@5", System.Data.DbType.String, aEmail.Text);
            command.AddParameter("@6", System.Data.DbType.String, Address.GetAddress(aAddress1, aAddress2,aAddress3));
            // cus_remark receives the same aRemark text that SaveData writes to flat_remark.
            command.AddParameter("@7", System.Data.DbType.String, aRemark.Text);
            command.AddParameter("@8", System.Data.DbType.String, aCompnayFax.Text);

            // ResultAutoID is read only when the command succeeded and was built as an insert.
            if (Common.DBController.Execute(command) && command.UseAutoID)
            {
                autoID = command.ResultAutoID;
            }
            return autoID;
        }
    }
}
