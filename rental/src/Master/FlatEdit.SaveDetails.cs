/*
 * Saves the detail sections of a flat being edited: contacts, cost rows, car-rental contracts with
 * their customers, reference fields with the calendar events drawn from them, and mortgage data.
 * Each section is keyed by the flat auto id the caller passes in. Most savers either delete the
 * flat's existing child rows and reinsert them from the current controls, or delete the rows a
 * grid lists as removed and then insert or update the rest. SaveContract calls SaveCustomerByField
 * for each row to get a customer id before it writes the contract. The static CopyRef and
 * CopyMortgage copy a flat's reference and mortgage rows under a new flat id. CopyRef also copies
 * the flat's events through CopyEvent.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using rental.General;
using System.Drawing;

namespace rental.Master
{

    public partial class FlatEdit : UserControl
    {
        /// <summary>
        /// Inserts a new Customer row when pCustomerID is -1 and otherwise updates the row whose
        /// _auto_id matches, then returns the id the caller should store. For example, a call with
        /// -1 and a successful insert returns the generated key. A call with 42 returns 42 whether
        /// or not the update succeeds. A failed insert returns -1 unchanged.
        /// </summary>
        private long SaveCustomerByField(long pCustomerID, string pName, string pOtherName1, string pOtherName2, string pTel, string pFax, string pEmail, string pAddress, string pRemark)
        {
            // The default result is the incoming id, so updates and failed executions both hand it
            // straight back.
            long xResult = pCustomerID;
            string xSQL = "";
            // -1 is the only value that means "new customer". Any other value, including 0, takes
            // the UPDATE path.
            if (pCustomerID == -1)
            {
                xSQL = @"INSERT INTO [Customer]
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
                xSQL = @"UPDATE [Customer]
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
            // The third argument asks for the generated key only in the insert case. ResultAutoID
            // is read from it further down.
            var xCmd = new IxraFen.Database.CommandInfo(xSQL, IxraFen.Database.CommandType.Text, pCustomerID == -1);
            // @0 is bound for both statements, but only the UPDATE's WHERE clause refers to it.
            xCmd.AddParameter("@0", DbType.Int64, pCustomerID);
            // Parameters follow the column order of the SQL, not the argument order. pFax is the
            // last argument but binds to @8 (cus_fax), while pEmail binds to @5.
            xCmd.AddParameter("@1", DbType.String, pName);
            xCmd.AddParameter("@2", DbType.String, pOtherName1);
            xCmd.AddParameter("@3", DbType.String, pOtherName2);
            xCmd.AddParameter("@4", DbType.String, pTel);
            xCmd.AddParameter("@5", DbType.String, pEmail);
            xCmd.AddParameter("@6", DbType.String, pAddress);
            xCmd.AddParameter("@7", DbType.String, pRemark);
            xCmd.AddParameter("@8", DbType.String, pFax);

            if (Common.DBController.Execute(xCmd))
            {
                // UseAutoID is true only when the command was built for an insert, so an update
                // never overwrites xResult.
                if (xCmd.UseAutoID)
                {
                    xResult = xCmd.ResultAutoID;
                }
            }

            return xResult;
        }

        /// <summary>
        /// Replaces every FlatContact row of the flat with the rows currently in the contact grid's
        /// table. It deletes the old rows, then inserts each grid row in table order with a fresh
        /// flc_index.
        /// </summary>
        private void SaveDetail(long pAutoID)
        {
            // The grid is bound through a DataView. The underlying table is read, so any filter or
            // sort on the view does not change which rows are saved or their order.
            DataTable xTable = (aContact.DataSource as DataView).Table;
            if (xTable != null)
            {
                // Clearing the flat's contacts first makes the stored set match the grid exactly.
                // Rows removed in the grid disappear because they are simply not reinserted.
                Common.DBController.ExecuteQuery(string.Format("delete from FlatContact where flc_flat_auto_id = {0}", pAutoID));
                string xSQL = @"INSERT INTO [FlatContact]
                                       ([flc_flat_auto_id]
                                       ,[flc_index]
                                       ,[flc_contact]
                                       ,[flc_depart_auto_id]
                                       ,[flc_tel1]
                                       ,[flc_tel2]
                                       ,[flc_email]
                                       ,[flc_fax]
                                       ,[flc_address]
                                       ,[flc_remark])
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
                                       ,@10)";

                // flc_index is renumbered on each save. Three rows are stored as 0, 1 and 2,
                // whatever indexes they had before.
                int xIndex = 0;
                foreach (DataRow xRow in xTable.Rows)
                {
                    var xCmd = new IxraFen.Database.CommandInfo(xSQL, IxraFen.Database.CommandType.Text, true);
                    xCmd.AddParameter("@1", DbType.Int64, pAutoID);
                    // The post-increment binds the current value and then advances, so the first
                    // row gets 0.
                    xCmd.AddParameter("@2", DbType.Int32, xIndex++);
                    xCmd.AddParameter("@3", DbType.String, xRow["flc_contact"]);
                    xCmd.AddParameter("@4", DbType.Int64, xRow["flc_depart_auto_id"]);
                    xCmd.AddParameter("@5", DbType.String, xRow["flc_tel1"]);
                    xCmd.AddParameter("@6", DbType.String, xRow["flc_tel2"]);
                    xCmd.AddParameter("@7", DbType.String, xRow["flc_email"]);
                    xCmd.AddParameter("@8", DbType.String, xRow["flc_fax"]);
                    xCmd.AddParameter("@9", DbType.String, xRow["flc_address"]);
                    // flc_remark is written as an empty string for every contact. No grid column
                    // feeds it.
                    xCmd.AddParameter("@10", DbType.String, "");

                    var xResult = Common.DBController.Execute(xCmd);
                }
            }
        }

        /// <summary>
        /// Saves the cost grid as FlatExpense data for this flat. Rows the grid recorded as deleted
        /// are removed by id. Every remaining row is stamped with this flat's id, group 3 and floor
        /// id -1. Rows that are not history rows are then added or updated through InvoiceEdit as
        /// maintenance expenses.
        /// </summary>
        private void SaveCost(long pAutoID)
        {
            DataTable xTable = aCost.GetDataSource().Table;
            if (xTable != null)
            {
                // Deletions run before any add or update, one statement per id in
                // aCost.DeletedList.
                aCost.DeletedList.ForEach(_CostAutoID => { Common.DBController.ExecuteQuery(string.Format("delete from FlatExpense where _auto_id = {0}", _CostAutoID)); });

                foreach (DataRow xRow in xTable.Rows)
                {
                    // These assignments change the DataRow itself, so the grid's table keeps the
                    // stamped values after saving. They are set before the row is handed to
                    // InvoiceEdit, which receives the row as a whole.
                    xRow["exp_flat_auto_id"] = pAutoID;
                    xRow["exp_grp_auto_id"] = 3;
                    xRow["exp_flr_auto_id"] = -1;

                    // Rows whose is_history value reads as non-zero are stamped but not written to
                    // the database here.
                    if (Convert.ToInt64(memdb.main.GetValue(xRow, "is_history", 0)) == 0)
                    {
                        // A null _auto_id marks a row that has never been saved, so it is added
                        // with -1. Otherwise its stored id is used for the update.
                        if (xRow.IsNull("_auto_id"))
                            InvoiceEdit.AddExpense(xRow, -1, ExpenseType.Maintenance);
                        else
                            InvoiceEdit.UpdateExpense(xRow, Convert.ToInt64(xRow["_auto_id"]));
                    }
                }
            }
        }

        /// <summary>
        /// Saves the car-contract grid for this flat. First it deletes the contracts listed as
        /// removed. Then, for each remaining row, it saves the customer fields and inserts or
        /// updates the FlatCarContract row with the customer id that came back.
        /// </summary>
        private void SaveContract(long pAutoID)
        {
            string xSQL = @"INSERT INTO [FlatCarContract]
                           ([fcc_flat_auto_id]
                           ,[fcc_cus_auto_id]
                           ,[fcc_date]
                           ,[fcc_startdate]
                           ,[fcc_enddate]
                           ,[fcc_driver]
                           ,[fcc_subdriver1]
                           ,[fcc_subdriver2])
                     VALUES
                           (@1
                           ,@2
                           ,@3
                           ,@4
                           ,@5
                           ,@6
                           ,@7
                           ,@8)";

            // Binds the same @1–@8 columns as the insert statement, plus @0 for the row id in the
            // WHERE clause.
            string xEditSQL = @"UPDATE [FlatCarContract]
                                   SET [fcc_flat_auto_id] = @1
                                      ,[fcc_cus_auto_id] = @2
                                      ,[fcc_date] = @3
                                      ,[fcc_startdate] = @4
                                      ,[fcc_enddate] = @5
                                      ,[fcc_driver] = @6
                                      ,[fcc_subdriver1] = @7
                                      ,[fcc_subdriver2] = @8
                                 WHERE _auto_id = @0";

            // Deletions run before the table is read and even when the grid has no data source.
            _FlatContractGrid.DeletedList.ForEach(_ID => { Common.DBController.ExecuteQuery(string.Format("delete from [FlatCarContract] where _auto_id = {0}", _ID)); });

            DataTable xTable = _FlatContractGrid.GetDataSource();
            if (xTable != null)
            {
                foreach (DataRow xRow in xTable.Rows)
                {
                    // -1 stands for "not yet stored" for both the contract and its customer. Only
                    // a non-null column overrides it.
                    long xAutoID = -1;
                    long xCusAutoID = -1;
                    if (!xRow.IsNull("_auto_id"))
                        xAutoID = Convert.ToInt64(xRow["_auto_id"]);
                    if (!xRow.IsNull("fcc_cus_auto_id"))
                        xCusAutoID = Convert.ToInt64(xRow["fcc_cus_auto_id"]);

                    string xFinalSQL = "";

                    // The customer is saved first so that a newly created customer's generated id
                    // can go into fcc_cus_auto_id. For example, a row with a null fcc_cus_auto_id
                    // passes -1, the insert returns a new id such as 57, and 57 is bound as @2. A
                    // row that already has a customer id updates that customer and keeps the same
                    // id.
                    xCusAutoID = SaveCustomerByField(xCusAutoID
                                                        , xRow["cus_name"].ToString()
                                                        , xRow["cus_othername"].ToString()
                                                        , xRow["cus_main_contact"].ToString()
                                                        , xRow["cus_tel"].ToString()
                                                        , xRow["cus_fax"].ToString()
                                                        , xRow["cus_email"].ToString()
                                                        , xRow["cus_address"].ToString()
                                                        , xRow["cus_remark"].ToString());


                    // Only a positive id selects the UPDATE. Both -1 and 0 lead to an INSERT.
                    if (xAutoID > 0)
                    {
                        xFinalSQL = xEditSQL;
                    }
                    else
                    {
                        xFinalSQL = xSQL;
                    }

                    // Convert.ToDateTime throws on DBNull, so every contract row must have both a
                    // start date and an end date before saving.
                    DateTime xStart = Convert.ToDateTime(xRow["fcc_startdate"]);
                    DateTime xEnd = Convert.ToDateTime(xRow["fcc_enddate"]);
                    // DataRow values use their ToString, so a null driver column becomes an empty
                    // string rather than NULL.
                    string xDriver = xRow["fcc_driver"].ToString();
                    string xSub1 = xRow["fcc_subdriver1"].ToString();
                    string xSub2 = xRow["fcc_subdriver2"].ToString();

                    var xCmd = new IxraFen.Database.CommandInfo(xFinalSQL, IxraFen.Database.CommandType.Text, xAutoID > 0);
                    // @0 is bound for both statements, but only the UPDATE refers to it.
                    xCmd.AddParameter("@0", DbType.Int64, xAutoID);
                    xCmd.AddParameter("@1", DbType.Int64, pAutoID);
                    xCmd.AddParameter("@2", DbType.Int64, xCusAutoID);
                    xCmd.AddParameter("@3", DbType.DateTime, xStart);
                    xCmd.AddParameter("@4", DbType.DateTime, xStart);
                    xCmd.AddParameter("@5", DbType.DateTime, xEnd);
                    xCmd.AddParameter("@6", DbType.String, xDriver);
                    xCmd.AddParameter("@7", DbType.String, xSub1);
                    xCmd.AddParameter("@8", DbType.String, xSub2);

                    if (Common.DBController.Execute(xCmd))
                    {
                        if (xCmd.UseAutoID)
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the flat's FlatRef row with ref_1 to ref_20 taken from
        /// aMainCaptionEdit.TextBoxList, looked up by the keys "1" to "20". A key with no text box
        /// stores an empty string.
        /// </summary>
        private void SaveRef(long pAutoID)
        {

            string xSQL = "";
            // The delete comes first, so after a successful insert the flat has the single FlatRef
            // row written here.
            Common.DBController.ExecuteQuery(string.Format("delete from FlatRef where ref_flat_auto_id = {0}", pAutoID));

            xSQL = @"INSERT INTO [FlatRef]
                                ([ref_flat_auto_id]
                                ,[ref_1]
                                ,[ref_2]
                                ,[ref_3]
                                ,[ref_4]
                                ,[ref_5]
                                ,[ref_6]
                                ,[ref_7]
                                ,[ref_8]
                                ,[ref_9]
                                ,[ref_10]
                                ,[ref_11]
                                ,[ref_12]
                                ,[ref_13]
                                ,[ref_14]
                                ,[ref_15]
                                ,[ref_16]
                                ,[ref_17]
                                ,[ref_18]
                                ,[ref_19]
                                ,[ref_20])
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
                                ,@21)";
            var xCmd = new IxraFen.Database.CommandInfo(xSQL, IxraFen.Database.CommandType.Text, true);
            xCmd.AddParameter("@1", DbType.Int64, pAutoID);
            // Slot i binds parameter @(i+1), because @1 is taken by the flat id. For example, i =
            // 1 binds @2 into ref_1, and i = 20 binds @21 into ref_20.
            for (int i = 1; i <= 20; i++)
            {
                if (aMainCaptionEdit.TextBoxList.ContainsKey(i.ToString()))
                {
                    xCmd.AddParameter("@" + (i + 1).ToString(), DbType.String, aMainCaptionEdit.TextBoxList[i.ToString()].Text);
                }
                else
                {
                    xCmd.AddParameter("@" + (i + 1).ToString(), DbType.String, "");
                }
            }

            var xResult = Common.DBController.Execute(xCmd);
        }

        /// <summary>
        /// Replaces the flat's FlatRef row with 40 reference values and 5 remarks. After a
        /// successful insert, it adds a calendar event for each date-typed field holding a
        /// parseable date. Each slot key "1" to "40" is looked up in
        /// aMainCaptionEdit.ControlInfoList first, then in _CarRentalEdit.ControlInfoList, then
        /// through _CarRentalEdit.GetChildControl. If none of these has the key, an empty string is
        /// stored.
        /// </summary>
        private void SaveRefControl(long pAutoID)
        {
            string xSQL = "";
            // The old row is removed first, so the insert below leaves one FlatRef row for the
            // flat when it succeeds.
            Common.DBController.ExecuteQuery(string.Format("delete from FlatRef where ref_flat_auto_id = {0}", pAutoID));
            xSQL = @"INSERT INTO [FlatRef]
                                ([ref_flat_auto_id]
                                ,[ref_1]
                                ,[ref_2]
                                ,[ref_3]
                                ,[ref_4]
                                ,[ref_5]
                                ,[ref_6]
                                ,[ref_7]
                                ,[ref_8]
                                ,[ref_9]
                                ,[ref_10]
                                ,[ref_11]
                                ,[ref_12]
                                ,[ref_13]
                                ,[ref_14]
                                ,[ref_15]
                                ,[ref_16]
                                ,[ref_17]
                                ,[ref_18]
                                ,[ref_19]
                                ,[ref_20]
                                ,[ref_21]
                                ,[ref_22]
                                ,[ref_23]
                                ,[ref_24]
                                ,[ref_25]
                                ,[ref_26]
                                ,[ref_27]
                                ,[ref_28]
                                ,[ref_29]
                                ,[ref_30]
                                ,[ref_31]
                                ,[ref_32]
                                ,[ref_33]
                                ,[ref_34]
                                ,[ref_35]
                                ,[ref_36]
                                ,[ref_37]
                                ,[ref_38]
                                ,[ref_39]
                                ,[ref_40]

                                ,[ref_remark1]
                                ,[ref_remark2]
                                ,[ref_remark3]
                                ,[ref_remark4]
                                ,[ref_remark5]
                                )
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
                                ,@44
                                ,@45
                                ,@46
                                )";
            var xCmd = new IxraFen.Database.CommandInfo(xSQL, IxraFen.Database.CommandType.Text, true);
            xCmd.AddParameter("@1", DbType.Int64, pAutoID);
            // As in SaveRef, slot i goes to @(i+1). For example, i = 7 binds @8 into ref_7, and i
            // = 40 binds @41 into ref_40.
            for (int i = 1; i <= 40; i++)
            {
                // When both editors hold the same key, the main caption editor's value wins
                // because it is checked first.
                if (aMainCaptionEdit.ControlInfoList.ContainsKey(i.ToString()))
                {
                    xCmd.AddParameter("@" + (i + 1).ToString(), DbType.String, aMainCaptionEdit.ControlInfoList[i.ToString()].GetValue(false));
                }
                else
                    if (_CarRentalEdit.ControlInfoList.ContainsKey(i.ToString()))
                    {
                        xCmd.AddParameter("@" + (i + 1).ToString(), DbType.String, _CarRentalEdit.ControlInfoList[i.ToString()].GetValue(false));
                    }
                    else
                    {
                        // This is the last lookup, used only when neither ControlInfoList has the
                        // key. A null result falls through to an empty string.
                        rental.General.CaptionEdit.ControlInfo xInfo = _CarRentalEdit.GetChildControl(i.ToString());
                        if (xInfo != null)
                        {
                            xCmd.AddParameter("@" + (i + 1).ToString(), DbType.String, xInfo.GetValue(false));
                        }
                        else
                        {
                            xCmd.AddParameter("@" + (i + 1).ToString(), DbType.String, "");
                        }
                    }
            }
            // The five remark columns follow the forty slots as @42 to @46. Their values come from
            // GetRemarkValue by column name.
            xCmd.AddParameter("@42", DbType.String, GetRemarkValue("ref_remark1"));
            xCmd.AddParameter("@43", DbType.String, GetRemarkValue("ref_remark2"));
            xCmd.AddParameter("@44", DbType.String, GetRemarkValue("ref_remark3"));
            xCmd.AddParameter("@45", DbType.String, GetRemarkValue("ref_remark4"));
            xCmd.AddParameter("@46", DbType.String, GetRemarkValue("ref_remark5"));

            var xResult = Common.DBController.Execute(xCmd);
            // Events are created only when the FlatRef insert reports success, so a failed save
            // adds no calendar entries.
            if (xResult)
            {
                // Date-typed controls from both editors are gathered into one list, so both
                // contribute events in the same way.
                List<rental.General.CaptionEdit.ControlInfo> xFullList = new List<General.CaptionEdit.ControlInfo>();
                xFullList.AddRange(aMainCaptionEdit.GetControlByType(typeof(DateTime)));
                xFullList.AddRange(_CarRentalEdit.GetControlByType(typeof(DateTime)));

                xFullList.ForEach(_ControlInfo =>
                {
                    // TryParse sets its out value to DateTime.MinValue when parsing fails, so
                    // these start values matter only as declarations.
                    DateTime xDateTime = DateTime.MinValue;
                    DateTime xEndDate = DateTime.MinValue;
                    // A control with no parseable date produces no event. An empty or invalid date
                    // field is therefore silently skipped.
                    if (DateTime.TryParse(_ControlInfo.GetValue(false), out xDateTime))
                    {
                        // The caption minus any ASCII or full-width colon becomes the event text.
                        // For example, "Start Date:" becomes "Start Date".
                        string xDetail = _ControlInfo.Caption.Replace(":", "").Replace("︰", "");
                        // GetValue(true) is read as an end date. xHasEndDate tells AddEvent
                        // whether xEndDate holds a real date or only DateTime.MinValue from a
                        // failed parse.
                        bool xHasEndDate = DateTime.TryParse(_ControlInfo.GetValue(true), out xEndDate);
                        DB.Helper.AddEvent(pAutoID, this.Type, xDateTime, xDetail, Color.White, Color.RoyalBlue
                                            , xHasEndDate, xEndDate);
                    }
                });
            }
        }

        /// <summary>
        /// Copies the first FlatRef row of flat pAutoID into a new row for pNewFlatAutoID, using a
        /// single INSERT … SELECT. When that statement reports success, it also copies the old
        /// flat's events to the new flat. It returns the result of the insert.
        /// </summary>
        public static bool CopyRef(long pAutoID, long pNewFlatAutoID)
        {
            string xSQL = @"INSERT INTO [FlatRef]
                            ([ref_flat_auto_id]
                            ,[ref_1]
                            ,[ref_2]
                            ,[ref_3]
                            ,[ref_4]
                            ,[ref_5]
                            ,[ref_6]
                            ,[ref_7]
                            ,[ref_8]
                            ,[ref_9]
                            ,[ref_10]
                            ,[ref_11]
                            ,[ref_12]
                            ,[ref_13]
                            ,[ref_14]
                            ,[ref_15]
                            ,[ref_16]
                            ,[ref_17]
                            ,[ref_18]
                            ,[ref_19]
                            ,[ref_20]
                            ,[ref_21]
                            ,[ref_22]
                            ,[ref_23]
                            ,[ref_24]
                            ,[ref_25]
                            ,[ref_26]
                            ,[ref_27]
                            ,[ref_28]
                            ,[ref_29]
                            ,[ref_30]
                            ,[ref_31]
                            ,[ref_32]
                            ,[ref_33]
                            ,[ref_34]
                            ,[ref_35]
                            ,[ref_36]
                            ,[ref_37]
                            ,[ref_38]
                            ,[ref_39]
                            ,[ref_40]

                            ,[ref_remark1]
                            ,[ref_remark2]
                            ,[ref_remark3]
                            ,[ref_remark4]
                            ,[ref_remark5]
                            )
                 select top 1
    					{1}
                            ,[ref_1]
                            ,[ref_2]
                            ,[ref_3]
                            ,[ref_4]
                            ,[ref_5]
                            ,[ref_6]
                            ,[ref_7]
                            ,[ref_8]
                            ,[ref_9]
                            ,[ref_10]
                            ,[ref_11]
                            ,[ref_12]
                            ,[ref_13]
                            ,[ref_14]
                            ,[ref_15]
                            ,[ref_16]
                            ,[ref_17]
                            ,[ref_18]
                            ,[ref_19]
                            ,[ref_20]
                            ,[ref_21]
                            ,[ref_22]
                            ,[ref_23]
                            ,[ref_24]
                            ,[ref_25]
                            ,[ref_26]
                            ,[ref_27]
                            ,[ref_28]
                            ,[ref_29]
                            ,[ref_30]
                            ,[ref_31]
                            ,[ref_32]
                            ,[ref_33]
                            ,[ref_34]
                            ,[ref_35]
                            ,[ref_36]
                            ,[ref_37]
                            ,[ref_38]
                            ,[ref_39]
                            ,[ref_40]

                            ,[ref_remark1]
                            ,[ref_remark2]
                            ,[ref_remark3]
                            ,[ref_remark4]
                            ,[ref_remark5]
                     from [FlatRef] where [ref_flat_auto_id] = {0}";
            // In the format string, {0} is the source flat id in the WHERE clause and {1} is the
            // new flat id, written as a literal first column. The order of the Format arguments
            // has to match.
            bool xResult = Common.DBController.ExecuteQuery(string.Format(xSQL, pAutoID, pNewFlatAutoID));
            if (xResult)
            {
                CopyEvent(pAutoID, pNewFlatAutoID);
            }
            return xResult;
        }

        /// <summary>
        /// Reads every Event row whose eve_type_auto_id equals the old flat id. Each row's _auto_id
        /// is passed to DB.Helper.CopyEvent together with the new flat id, one event at a time.
        /// </summary>
        public static void CopyEvent(long pOldFlatAutoID, long pNewFlatAutoID)
        {
            DataTable xTable = Common.DBController.Fill(string.Format("select * from [Event] where eve_type_auto_id = {0}", pOldFlatAutoID));
            foreach (DataRow xRow in xTable.Rows)
            {
                rental.Master.DB.Helper.CopyEvent(Convert.ToInt64(xRow["_auto_id"]), pNewFlatAutoID);
            }
        }
        /// <summary>
        /// Copies the first FlatMortgage row of flat pAutoID to pNewFlatAutoID. When that succeeds,
        /// it reassigns the old flat's mortgage payments to the new flat. It returns false if the
        /// copy fails, and otherwise returns the result of the payment update.
        /// </summary>
        public static bool CopyMortgage(long pAutoID, long pNewFlatAutoID)
        {
            string xSQL = @"INSERT INTO [FlatMortgage]
                       ([mor_flat_auto_id]
                       ,[mor_bank_auto_id]
                       ,[mor_load]
                       ,[mor_account]
                       ,[mor_price]
                       ,[mor_period]
                       ,[mor_enddate]
                       ,[mor_interest]
                       ,[mor_rate]
                       ,[mor_land]
                       ,[mor_fee]
                       ,[mor_insur_price]
                       ,[mor_insur_no]
                       ,[mor_insur_policy]
                       ,[mor_insur_enddate]
                       ,[mor_remark]
                        ,[mor_loan]
                        ,[mor_insur_fire]
                        ,[mor_fire_price]
                        ,[mor_fire_no]
                        ,[mor_fire_policy]
                        ,[mor_fire_enddate]
                        )
                 select top 1
						{1}
                       ,[mor_bank_auto_id]
                       ,[mor_load]
                       ,[mor_account]
                       ,[mor_price]
                       ,[mor_period]
                       ,[mor_enddate]
                       ,[mor_interest]
                       ,[mor_rate]
                       ,[mor_land]
                       ,[mor_fee]
                       ,[mor_insur_price]
                       ,[mor_insur_no]
                       ,[mor_insur_policy]
                       ,[mor_insur_enddate]
                       ,[mor_remark]
                        ,[mor_loan]
                        ,[mor_insur_fire]
                        ,[mor_fire_price]
                        ,[mor_fire_no]
                        ,[mor_fire_policy]
                        ,[mor_fire_enddate]
                     from [FlatMortgage] where [mor_flat_auto_id] = {0}";
            // As in CopyRef, {0} is the source flat id and {1} is the new id, written as a literal
            // first value.
            bool xResult = Common.DBController.ExecuteQuery(string.Format(xSQL, pAutoID, pNewFlatAutoID));
            if (xResult)
            {
                // The account id comes from the coa_mortgage setting, with -1 as the fallback.
                // With -1, only payments whose flp_coa_auto_id is -1 would match.
                long xMortgageAutoID = Common.GetSetting("coa_mortgage", -1L);
                long xMoInterestAutoID = Common.GetSetting("coa_mortgage_int", -1L);
                // This update changes flp_flat_auto_id in place. The matching FlatPayment rows
                // move to the new flat rather than being duplicated. Placeholders: {0} is the old
                // flat, {1} is the mortgage account and {2} is the new flat.
                string xCopyPaymentSQL = string.Format(@"update FlatPayment
                                        set flp_flat_auto_id = {2}
                                        where flp_flat_auto_id = {0}
                                        and flp_coa_auto_id = {1}
                                        ", pAutoID, xMortgageAutoID, pNewFlatAutoID);
                xResult = Common.DBController.ExecuteQuery(xCopyPaymentSQL);
            }
            return xResult;
        }

        /// <summary>
        /// Replaces the flat's FlatMortgage row with one row built from the mortgage controls. It
        /// deletes the existing row first and then inserts a fresh one.
        /// </summary>
        private void SaveMortgage(long pAutoID)
        {

            string xSQL = "";
            // Deleting first means the flat has at most the one mortgage row inserted below.
            Common.DBController.ExecuteQuery(string.Format("delete from FlatMortgage where mor_flat_auto_id = {0}", pAutoID));
            xSQL = @"INSERT INTO [FlatMortgage]
                       ([mor_flat_auto_id]
                       ,[mor_bank_auto_id]
                       ,[mor_load]
                       ,[mor_account]
                       ,[mor_price]
                       ,[mor_period]
                       ,[mor_enddate]
                       ,[mor_interest]
                       ,[mor_rate]
                       ,[mor_land]
                       ,[mor_fee]
                       ,[mor_insur_price]
                       ,[mor_insur_no]
                       ,[mor_insur_policy]
                       ,[mor_insur_enddate]
                       ,[mor_remark]
                        ,[mor_loan]
                        ,[mor_insur_fire]
                        ,[mor_fire_price]
                        ,[mor_fire_no]
                        ,[mor_fire_policy]
                        ,[mor_fire_enddate]
                        )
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
                        )";
            var xCmd = new IxraFen.Database.CommandInfo(xSQL, IxraFen.Database.CommandType.Text, true);
            xCmd.AddParameter("@1", DbType.Int64, pAutoID);
            // Common.GetComboID is given -1 as the value to use for the bank combo.
            xCmd.AddParameter("@2", DbType.Int64, Common.GetComboID(aBank, -1));
            // Columns are paired with controls only by parameter number. @3 (mor_load) takes
            // aMortgageNo, @5 (mor_price) takes aMortgageLoan, and @17 (mor_loan) takes
            // aMortgagePrice. Keep these pairings in step with the column list when editing.
            xCmd.AddParameter("@3", DbType.String, aMortgageNo.Text);
            xCmd.AddParameter("@4", DbType.String, aMortgageAccount.Text);
            xCmd.AddParameter("@5", DbType.Decimal, aMortgageLoan.GetValue());
            xCmd.AddParameter("@6", DbType.Decimal, aMortgagePeriod.GetValue());
            // The DateTime parameters take each picker's Value directly, so a date is always
            // written even if the user never changed the picker.
            xCmd.AddParameter("@7", DbType.DateTime, aMortgageEndDate.Value);
            xCmd.AddParameter("@8", DbType.Decimal, aMortgageInterest.GetValue());
            xCmd.AddParameter("@9", DbType.Decimal, aMortgageRate.GetValue());
            xCmd.AddParameter("@10", DbType.Decimal, aMortgageLand.GetValue());
            xCmd.AddParameter("@11", DbType.Decimal, aMortgageFee.GetValue());
            xCmd.AddParameter("@12", DbType.Decimal, aMortgageInsPrice.GetValue());
            xCmd.AddParameter("@13", DbType.String, aMortgageInsNo.Text);
            xCmd.AddParameter("@14", DbType.String, aMortgageInsPolicy.Text);
            xCmd.AddParameter("@15", DbType.DateTime, aMortgageInsEndDate.Value);
            // mor_remark is always stored as an empty string here.
            xCmd.AddParameter("@16", DbType.String, "");
            xCmd.AddParameter("@17", DbType.Decimal, aMortgagePrice.GetValue());
            // mor_insur_fire is always stored as 0. The fire insurance values come from @19 to @22
            // instead.
            xCmd.AddParameter("@18", DbType.Decimal, 0);
            xCmd.AddParameter("@19", DbType.Decimal, aFirePrice.GetValue());
            xCmd.AddParameter("@20", DbType.String, aFireNo.Text);
            xCmd.AddParameter("@21", DbType.String, aFirePolicy.Text);
            xCmd.AddParameter("@22", DbType.DateTime, aFireEndDate.Value);

            var xResult = Common.DBController.Execute(xCmd);
        }
    }
}
