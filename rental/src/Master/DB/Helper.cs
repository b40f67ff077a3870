/*
 * Runs lookups, inserts and small updates against the rental database through Common.DBController.
 * Every lookup method goes through GetAutoID, which runs a query with positional string parameters
 * and returns the first row's _auto_id, or -1. The insert methods build a parameterized INSERT
 * that requests the new auto ID, and they return it on success or -1 otherwise. Other methods
 * update play-log percentages and customer fields, and keep a comma-separated list of IDs in the
 * "maintenance" setting. The Event methods delete, copy and add rows, and AddEvent can first call
 * RemoveEventByRemark to delete a matching earlier event.
 */
using memdb;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rental.Master.DB
{
    public static class Helper
    {
        private static long GetAutoID(string pSql, params string[] pParameters)
        {
            long _AutoID = -1;
            // The Cached command type is used with no auto ID requested (false), and rows are read
            // from ResultDataTable after execution.
            IxraFen.Database.CommandInfo _Cmd = new IxraFen.Database.CommandInfo(pSql,  IxraFen.Database.CommandType.Cached, false);
            if (pParameters != null)
            {
                var _i = 1;
                foreach (var _p in pParameters)
                {
                    _Cmd.AddParameter("@" + _i.ToString(), System.Data.DbType.String, _p);
                    _i++;
                }
            }
            if (Common.DBController.Execute(_Cmd))
            {
                System.Data.DataTable _dt = _Cmd.ResultDataTable;
                if (_dt != null)
                {
                    if (_dt.Rows.Count > 0)
                    {
                        _AutoID = Convert.ToInt64(_dt.Rows[0]["_auto_id"]);
                    }
                }
            }
            return _AutoID;
        }

        public static long GetDefaultAreaAutoID()
        {
            // Picks the Listings row of type 1 with the lowest lst_index. The 1 is formatted into
            // the SQL text, not bound.
            return GetAutoID(string.Format("select * from [Listings] where lst_type = {0} order by lst_index", 1));
        }

        public static long GetSalesAutoID(string pName)
        {
            // Same lookup for type 2 listings, matched on name; the name is bound as @1 through
            // GetAutoID.
            return GetAutoID(string.Format("select * from [Listings] where lst_type = {0} and lst_name = @1 order by lst_index", 2), pName);
        }

        public static long GetBuildingAutoID(string pName)
        {
            return GetAutoID("select _auto_id from Building where blg_name = @1", pName);
        }

        public static long GetFlatAutoIDByCode(string pCode)
        {
            return GetAutoID("select _auto_id from [Flat] where flat_code = @1", pCode);
        }

        public static long GetFlatAutoIDByContract(string pContract)
        {
            return GetAutoID("select _auto_id from [Flat] where flat_contract = @1", pContract);
        }

        /// <summary>
        /// Matches on the account name alone, so with duplicate names in different groups the
        /// database decides which row comes first.
        /// </summary>
        public static long GetExpenseAutoIDByName(string pName)
        {
            return GetAutoID("select _auto_id from [Account] where acc_name = @1", pName);
        }

        public static long GetExpenseAutoIDByName(string pName, long pGroupAutoID)
        {
            // Narrows the lookup to one group. The group ID is formatted into the SQL text, while
            // the name is bound as @1.
            return GetAutoID(string.Format("select _auto_id from [Account] where acc_name = @1 and acc_grp_auto_id = {0}", pGroupAutoID), pName);
        }

        public static long GetOwnerAutoIDByName(string pName)
        {
            return GetAutoID("select _auto_id from [Owner] where own_name = @1", pName);
        }

        public static long AddListing(string pName, string pOthername, int pIndex, int pType)
        {
            long _ID = -1;
            string _Sql = @"INSERT INTO [Listings]
                                           ([lst_name]
                                           ,[lst_othername]
                                           ,[lst_index]
                                           ,[lst_type]
                                           ,[lst_enabled])
                                     VALUES
                                           (@0
                                           ,@1
                                           ,@2
                                           ,@3
                                           ,1)";
            IxraFen.Database.CommandInfo _SaveData = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Execute, true);
            _SaveData.AddParameter("@0", DbType.String, pName);
            _SaveData.AddParameter("@1", DbType.String, pOthername);
            _SaveData.AddParameter("@2", DbType.Int32, pIndex);
            _SaveData.AddParameter("@3", DbType.Int32, pType);
            bool _Retval = Common.DBController.Execute(_SaveData);
            if (_Retval == true)
            {
                _ID = _SaveData.ResultAutoID;
            }
            return _ID;
        }


        /// <summary>
        /// Inserts an enabled Building row tied to listing pListAutoID, with its fee, code prefix
        /// and next number. It returns the new auto ID or -1.
        /// </summary>
        public static long AddBuilding(string pName, string pOthername, string pAddress, long pListAutoID, decimal pFee, string pPrefix, long pNextNumber)
        {
            long _ID = -1;
            bool _Retval = false;
            string _Sql = "";
            _Sql = @"INSERT INTO [Building]
                        ([blg_name]
                        ,[blg_othername]
                        ,[blg_address]
                        ,[blg_lst_auto_id]
                        ,[blg_fee]
                        ,[blg_prefix]
                        ,[blg_nextnumber]
                        ,[blg_enabled])
                    VALUES
                        (@1
                        ,@2
                        ,@3
                        ,@4
                        ,@5
                        ,@6
                        ,@7
                        ,1)";
            IxraFen.Database.CommandInfo _SaveData = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Execute, true);
            _SaveData.AddParameter("@1", DbType.String, pName);
            _SaveData.AddParameter("@2", DbType.String, pOthername);
            _SaveData.AddParameter("@3", DbType.String, pAddress);
            _SaveData.AddParameter("@4", DbType.Int64, pListAutoID);
            _SaveData.AddParameter("@5", DbType.Decimal, pFee);
            _SaveData.AddParameter("@6", DbType.String, pPrefix);
            _SaveData.AddParameter("@7", DbType.Int64, pNextNumber);
            _Retval = Common.DBController.Execute(_SaveData);
            if (_Retval == true)
            {
                _ID = _SaveData.ResultAutoID;
            }
            return _ID;
        }

        /// <summary>
        /// pOthername1 goes to cus_othername and pOthername2 to cus_main_contact. An ID is returned
        /// only when Execute succeeds and the command reports UseAutoID; otherwise the result is
        /// -1.
        /// </summary>
        public static long AddCustomer(string pName, string pOthername1, string pOthername2, string pTel, string pEmail, string pAddress, string pRemark)
        {
            long _ID = -1;
            string _Sql = "";
            _Sql = @"INSERT INTO [Customer]
                        ([cus_name]
                        ,[cus_othername]
                        ,[cus_main_contact]
                        ,[cus_tel]
                        ,[cus_email]
                        ,[cus_address]
                        ,[cus_remark])
                    VALUES
                        (@1
                        ,@2
                        ,@3
                        ,@4
                        ,@5
                        ,@6
                        ,@7)";

            IxraFen.Database.CommandInfo _SaveData = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Execute, true);
            _SaveData.AddParameter("@1", DbType.String, pName);
            _SaveData.AddParameter("@2", DbType.String, pOthername1);
            _SaveData.AddParameter("@3", DbType.String, pOthername2);
            _SaveData.AddParameter("@4", DbType.String, pTel);
            _SaveData.AddParameter("@5", DbType.String, pEmail);
            _SaveData.AddParameter("@6", DbType.String, pAddress);
            _SaveData.AddParameter("@7", DbType.String, pRemark);
            if (Common.DBController.Execute(_SaveData) && _SaveData.UseAutoID)
            {
                _ID = _SaveData.ResultAutoID;
            }
            return _ID;
        }


        /// <summary>
        /// Builds the same Customer insert as the five-argument AddCustomer, but without the stroke
        /// columns. All contact and ID text columns are written as empty strings. pShortcut is
        /// stored as 1 or 0 in cus_marketing, cus_datetime gets today's date from
        /// Common.DBController, cus_type gets -1 and pFeature goes to cus_code.
        /// </summary>
        public static long AddCustomerOld(string pName, string pOthername, string pFeature, bool pShortcut, int pGender)
        {
            long _ID = -1;
            string _Sql = "";
            _Sql = @"INSERT INTO [Customer]
                           ([cus_name]
                           ,[cus_othername]
                           ,[cus_main_contact]
                           ,[cus_tel]
                           ,[cus_email]
                           ,[cus_address]
                           ,[cus_remark]
                           ,[cus_hkid]
                           ,[cus_register]
                           ,[cus_fax]
                           ,[cus_tel2]
                           ,[cus_others]
                           ,[cus_contact_name]
                           ,[cus_contact_tel]
                           ,[cus_notice]
                           ,[cus_marketing]
                           ,[cus_datetime]
                           ,[cus_type]
                            ,[cus_code]
                            ,[cus_gender])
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
                            ,@20)";

            IxraFen.Database.CommandInfo _SaveData = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Execute, true);
            _SaveData.AddParameter("@1", DbType.String, pName);
            _SaveData.AddParameter("@2", DbType.String, pOthername);
            _SaveData.AddParameter("@3", DbType.String, "");
            _SaveData.AddParameter("@4", DbType.String, "");
            _SaveData.AddParameter("@5", DbType.String, "");
            _SaveData.AddParameter("@6", DbType.String, "");
            _SaveData.AddParameter("@7", DbType.String, "");
            _SaveData.AddParameter("@8", DbType.String, "");
            _SaveData.AddParameter("@9", DbType.String, "");
            _SaveData.AddParameter("@10", DbType.String, "");
            _SaveData.AddParameter("@11", DbType.String, "");
            _SaveData.AddParameter("@12", DbType.String, "");
            _SaveData.AddParameter("@13", DbType.String, "");
            _SaveData.AddParameter("@14", DbType.String, "");
            _SaveData.AddParameter("@15", DbType.String, "");
            _SaveData.AddParameter("@16", DbType.Int32, pShortcut ? 1 : 0);
            _SaveData.AddParameter("@17", DbType.DateTime, Common.DBController.GetSystemDateTime().Date);
            _SaveData.AddParameter("@18", DbType.Int32, -1);
            _SaveData.AddParameter("@19", DbType.String, pFeature);
            // Gender is normalised: 0 stays 0 and any other value, for example 2, is stored as 1.
            _SaveData.AddParameter("@20", DbType.Int32, pGender == 0 ? 0 : 1);
            if (Common.DBController.Execute(_SaveData) && _SaveData.UseAutoID)
            {
                _ID = _SaveData.ResultAutoID;
            }
            return _ID;
        }

        /// <summary>
        /// Fills the same columns as AddCustomerOld, plus stroke counts for the first character of
        /// the code and of the name, which gives the table extra values to sort on.
        /// </summary>
        public static long AddCustomer(string pName, string pOthername, string pFeature, bool pShortcut, int pGender)
        {
            long _ID = -1;
            string _Sql = @"INSERT INTO [Customer]
                           ([cus_name]
                           ,[cus_othername]
                           ,[cus_main_contact]
                           ,[cus_tel]
                           ,[cus_email]
                           ,[cus_address]
                           ,[cus_remark]
                           ,[cus_hkid]
                           ,[cus_register]
                           ,[cus_fax]
                           ,[cus_tel2]
                           ,[cus_others]
                           ,[cus_contact_name]
                           ,[cus_contact_tel]
                           ,[cus_notice]
                           ,[cus_marketing]
                           ,[cus_datetime]
                           ,[cus_type]
                            ,[cus_code]
                            ,[cus_gender]
                            ,[cus_code_stroke]
                            ,[cus_name_stroke])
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
                            ,@22)";

            // Both counts default to 1 when the text is null or empty. Otherwise each is the value
            // CharExtension.TraditionalChineseStroke returns for the first character only.
            int _CodeStroke = 1;
            int _NameStroke = 1;
            if (!string.IsNullOrEmpty(pFeature)) _CodeStroke = CharExtension.TraditionalChineseStroke(pFeature.First());
            if (!string.IsNullOrEmpty(pName)) _NameStroke = CharExtension.TraditionalChineseStroke(pName.First());
            IxraFen.Database.CommandInfo _SaveData = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Execute, true);
            _SaveData.AddParameter("@1", DbType.String, pName);
            _SaveData.AddParameter("@2", DbType.String, pOthername);
            _SaveData.AddParameter("@3", DbType.String, "");
            _SaveData.AddParameter("@4", DbType.String, "");
            _SaveData.AddParameter("@5", DbType.String, "");
            _SaveData.AddParameter("@6", DbType.String, "");
            _SaveData.AddParameter("@7", DbType.String, "");
            _SaveData.AddParameter("@8", DbType.String, "");
            _SaveData.AddParameter("@9", DbType.String, "");
            _SaveData.AddParameter("@10", DbType.String, "");
            _SaveData.AddParameter("@11", DbType.String, "");
            _SaveData.AddParameter("@12", DbType.String, "");
            _SaveData.AddParameter("@13", DbType.String, "");
            _SaveData.AddParameter("@14", DbType.String, "");
            _SaveData.AddParameter("@15", DbType.String, "");
            _SaveData.AddParameter("@16", DbType.Int32, pShortcut ? 1 : 0);
            _SaveData.AddParameter("@17", DbType.DateTime, Common.DBController.GetSystemDateTime().Date);
            _SaveData.AddParameter("@18", DbType.Int32, -1);
            _SaveData.AddParameter("@19", DbType.String, pFeature);
            // Unlike AddCustomerOld, pGender is stored exactly as passed.
            _SaveData.AddParameter("@20", DbType.Int32, pGender);
            _SaveData.AddParameter("@21", DbType.Int32, _CodeStroke);
            _SaveData.AddParameter("@22", DbType.Int32, _NameStroke);
            // Only the Execute result is checked here; UseAutoID is not consulted before
            // ResultAutoID is read.
            if (Common.DBController.Execute(_SaveData))
             {
                _ID = _SaveData.ResultAutoID;
            }
            return _ID;
        }

        /// <summary>
        /// Inserts an Owner row with own_enabled fixed at 1. The new ID is returned only when
        /// Execute succeeds and UseAutoID is set; otherwise the result is -1.
        /// </summary>
        public static long AddOwner(string pName, string pContact, string pTel, string pFax, string pEmail, string pAddress, string pRemark, string pAccount)
        {
            long _ID = -1;
            string _Sql = "";
            _Sql = _Sql = @"INSERT INTO [Owner]
                               ([own_name]
                               ,[own_contact]
                               ,[own_tel]
                               ,[own_fax]
                               ,[own_email]
                               ,[own_address]
                               ,[own_remark]
                               ,[own_account]
                                ,[own_enabled])
                         VALUES
                               (@1
                               ,@2
                               ,@3
                               ,@4
                               ,@5
                               ,@6
                               ,@7
                               ,@8
                                ,@9)";

            IxraFen.Database.CommandInfo _SaveData = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Execute, true);
            _SaveData.AddParameter("@1", DbType.String, pName);
            _SaveData.AddParameter("@2", DbType.String, pContact);
            _SaveData.AddParameter("@3", DbType.String, pTel);
            _SaveData.AddParameter("@4", DbType.String, pFax);
            _SaveData.AddParameter("@5", DbType.String, pEmail);
            _SaveData.AddParameter("@6", DbType.String, pAddress);
            _SaveData.AddParameter("@7", DbType.String, pRemark);
            _SaveData.AddParameter("@8", DbType.String, pAccount);
            _SaveData.AddParameter("@9", DbType.Int32, 1);
            if (Common.DBController.Execute(_SaveData) && _SaveData.UseAutoID)
            {
                _ID = _SaveData.ResultAutoID;
            }
            return _ID;
        }

        /// <summary>
        /// Sets plog_cust_percent on the PlayLog row, then copies the same value onto one
        /// PlayLogTime row. That row is pLotTimeAutoID when it is zero or more; otherwise it is the
        /// open time row (no end time) with the latest start. Nothing further happens if the first
        /// update fails or no such row is found, and no result is returned to the caller.
        /// </summary>
        public static void UpdateLogCustomerPercent(long pLogAutoID, string pPercent, long pLotTimeAutoID = -1)
        {
            string _Sql = "";

            _Sql = @"update PlayLog 
                        set plog_cust_percent = @1
                        where _auto_id = @0";
            IxraFen.Database.CommandInfo _Cmd = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Execute, false);
            _Cmd.AddParameter("@0", DbType.Int64, pLogAutoID);
            _Cmd.AddParameter("@1", DbType.String, pPercent);
            bool _Retval = Common.DBController.Execute(_Cmd);
            if (_Retval)
            {
                long _LogLotTimeAutoID = pLotTimeAutoID;
                if (_LogLotTimeAutoID < 0)
                {
                    // pLogAutoID is a long formatted straight into the text. Sorting by start time
                    // descending makes row 0 the most recently started open period.
                    System.Data.DataTable _dt = Common.DBController.Fill(string.Format(@"select * from PlayLogTime 
                                                                                        where ptime_plog_auto_id = {0} 
                                                                                        and ptime_endtime is null 
                                                                                        order by ptime_starttime desc ", pLogAutoID));
                    if (_dt.Rows.Count > 0)
                    {
                        _LogLotTimeAutoID = Convert.ToInt64(_dt.Rows[0]["_auto_id"]);
                    }
                }
                // A zero ID is skipped as well as negative ones, so the time row is only updated
                // for IDs of 1 or more.
                if (_LogLotTimeAutoID > 0)
                {
                    IxraFen.Database.CommandInfo _TimeCmd = new IxraFen.Database.CommandInfo("update PlayLogTime set ptime_cust_percent = @1 where _auto_id = @0", IxraFen.Database.CommandType.Execute, false);
                    _TimeCmd.AddParameter("@0", DbType.Int64, _LogLotTimeAutoID);
                    _TimeCmd.AddParameter("@1", DbType.String, pPercent);
                    _Retval = Common.DBController.Execute(_TimeCmd);
                }
            }
        }

        /// <summary>
        /// Writes pShortCut into cus_marketing, the same column the AddCustomer overloads fill from
        /// pShortcut. The Execute result is ignored.
        /// </summary>
        public static void UpdateCustomerShortcut(long pCustomerAutoID, int pShortCut)
        {
            string _Sql = "";

            _Sql = @"update Customer 
                        set cus_marketing = @1
                        where _auto_id = @0";
            IxraFen.Database.CommandInfo _Cmd = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Execute, false);
            _Cmd.AddParameter("@0", DbType.Int64, pCustomerAutoID);
            _Cmd.AddParameter("@1", DbType.Int32, pShortCut);
            Common.DBController.Execute(_Cmd);
        }

        /// <summary>
        /// Returns the IDs held in the "maintenance" setting, split on commas; for example "12,40"
        /// gives ["12","40"]. An empty or missing setting gives an empty list.
        /// </summary>
        public static List<string> GetMaintenance()
        {
            List<string> _Retval = new List<string>();
            string _Maintainence = Common.GetSetting("maintenance", "");
            if (!string.IsNullOrEmpty(_Maintainence))
            {
                _Retval = _Maintainence.Split(",".ToCharArray()).ToList();
            }
            return _Retval;
        }

        /// <summary>
        /// Both values pass through Common.ReplaceSqlQuote and are then formatted into the
        /// statement as {0} (the ID) and {1} (the remark). The method returns the ExecuteQuery
        /// result.
        /// </summary>
        public static bool SaveCustomerRemark(long pAutoID, string pRemark)
        {
            bool _Retval = false;
            _Retval = Common.DBController.ExecuteQuery(string.Format(@"update Customer 
                                                                        set cus_remark = '{1}' 
                                                                        where _auto_id = {0}", Common.ReplaceSqlQuote(pAutoID, pRemark)));
            return _Retval;
        }

        /// <summary>
        /// Adds pAutoID to the "maintenance" ID list or removes it, then writes the list back. For
        /// example, with "12,40", checking 7 gives "12,40,7", and unchecking 40 gives "12". Adding
        /// is skipped when the ID is already there, so the list holds no duplicates. With an empty
        /// setting and pChecked false, an empty string is saved. The return value is that of
        /// Common.SetSetting.
        /// </summary>
        public static bool SaveMaintenance(long pAutoID, bool pChecked)
        {
            List<string> _Retval = new List<string>();
            string _Maintainence = Common.GetSetting("maintenance", "");
            if (!string.IsNullOrEmpty(_Maintainence))
            {
                _Retval = _Maintainence.Split(",".ToCharArray()).ToList();
                if (pChecked)
                {
                    if (!_Retval.Contains(pAutoID.ToString())) _Retval.Add(pAutoID.ToString());
                }
                else
                {
                    if (_Retval.Contains(pAutoID.ToString())) _Retval.Remove(pAutoID.ToString());
                }
            }
            else
            {
                if (pChecked) _Retval.Add(pAutoID.ToString());
            }
            bool _Result = Common.SetSetting("maintenance", string.Join(",", _Retval));
            return _Result;
        }
        /// <summary>
        /// Deletes every Event row matching the flat, exact start date, type and remark, using one
        /// delete statement. It returns true when the select succeeds but matches nothing. After a
        /// delete it returns the delete's result, and on a failed select it returns false.
        /// </summary>
        public static bool RemoveEventByRemark(long pFlatAutoID, EventType pType, DateTime pStart, string pRemark)
        {
            string _Sql = @"select _auto_id from [Event] where eve_type_auto_id = @0 and eve_startdate = @1 and eve_type = @2 and eve_remark = @3";
            IxraFen.Database.CommandInfo _SaveData = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Cached, false);
            _SaveData.AddParameter("@0", DbType.Int64, pFlatAutoID);
            _SaveData.AddParameter("@1", DbType.DateTime, pStart);
            _SaveData.AddParameter("@2", DbType.Int32, (int)pType);
            _SaveData.AddParameter("@3", DbType.String, pRemark);
            bool _Retval = Common.DBController.Execute(_SaveData);
            if (_Retval)
            {
                if (_SaveData.ResultDataTable != null)
                {
                    if (_SaveData.ResultDataTable.Rows.Count > 0)
                    {
                        List<long> _AutoIDs = new List<long>();
                        foreach (DataRow _dr in _SaveData.ResultDataTable.Rows)
                        {
                            _AutoIDs.Add(Convert.ToInt64(_dr["_auto_id"]));
                        }
                        if (_AutoIDs.Count > 0)
                        {
                            // The IDs are longs read back from the database. For example, 5 and 9
                            // give "delete from [Event] where _auto_id in (5,9)".
                            var _Where = string.Join(",", _AutoIDs.ToArray());
                            _Retval = Common.DBController.ExecuteQuery("delete from [Event] where _auto_id in (" + _Where + ")");
                        }
                    }
                }
            }

            return _Retval;
        }

        /// <summary>
        /// Duplicates one Event row with an INSERT ... SELECT and swaps eve_type_auto_id for
        /// pNewFlatAutoID; every other column is copied as is. {0} is the source row and {1} the
        /// new flat, both formatted into the text. The method returns the new auto ID when Execute
        /// succeeds, otherwise -1.
        /// </summary>
        public static long CopyEvent(long pAutoID, long pNewFlatAutoID)
        {
            long _AutoID = -1;
            string _Sql = @"INSERT INTO [Event]
                       ([eve_type_auto_id]
                       ,[eve_startdate]
                       ,[eve_enddate]
                       ,[eve_year]
                       ,[eve_month]
                       ,[eve_day]
                       ,[eve_remark]
                       ,[eve_parent_auto_id]
                       ,[eve_enabled]
                        ,[eve_forecolor]
                        ,[eve_backcolor]
                        ,[eve_type]
                        ,[eve_done])
                    select top 1
                        {1}
                        ,[eve_startdate]
                        ,[eve_enddate]
                        ,[eve_year]
                        ,[eve_month]
                        ,[eve_day]
                        ,[eve_remark]
                        ,[eve_parent_auto_id]
                        ,[eve_enabled]
                        ,[eve_forecolor]
                        ,[eve_backcolor]
                        ,[eve_type]
                        ,[eve_done]
                     from [Event] where [_auto_id] = {0}";
            IxraFen.Database.CommandInfo _SaveData = new IxraFen.Database.CommandInfo(string.Format(_Sql, pAutoID, pNewFlatAutoID), IxraFen.Database.CommandType.Execute, true);

            bool _Retval = Common.DBController.Execute(_SaveData);
            if (_Retval)
            {
                _AutoID = _SaveData.ResultAutoID;
            }
            return _AutoID;
        }

        /// <summary>
        /// With pRemoveOldEvent set and a pRemoveOldDate given, it first deletes events for the
        /// same flat, type and remark on that date, and ignores the result of that delete. It then
        /// inserts a one-day event: start and end are both pStart.Date, year, month and day are 0,
        /// there is no parent (-1), it is enabled and not done. It returns the new auto ID, or -1.
        /// </summary>
        public static long AddEvent(long pFlatAutoID, EventType pType, DateTime pStart, string pRemark, Color pForeColor, Color pBackColor, bool pRemoveOldEvent = false, DateTime? pRemoveOldDate = null)
        {
            if (pRemoveOldEvent)
            {
                if (pRemoveOldDate != null)
                    RemoveEventByRemark(pFlatAutoID, pType, pRemoveOldDate.Value, pRemark);
            }

            long _AutoID = -1;

            string _Sql = "";
            // _AutoID was just set to -1, so the INSERT is always built here and the constructor
            // below always requests the auto ID.
            if (_AutoID == -1)
            {
                _Sql = @"INSERT INTO [Event]
                       ([eve_type_auto_id]
                       ,[eve_startdate]
                       ,[eve_enddate]
                       ,[eve_year]
                       ,[eve_month]
                       ,[eve_day]
                       ,[eve_remark]
                       ,[eve_parent_auto_id]
                       ,[eve_enabled]
                        ,[eve_forecolor]
                        ,[eve_backcolor]
                        ,[eve_type]
                        ,[eve_done])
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
                        ,@13)";
            }
            IxraFen.Database.CommandInfo _SaveData = new IxraFen.Database.CommandInfo(_Sql, IxraFen.Database.CommandType.Execute, _AutoID == -1);
            _SaveData.AddParameter("@0", DbType.Int64, _AutoID);
            _SaveData.AddParameter("@1", DbType.Int64, pFlatAutoID);

            // The time of day is dropped from both dates, so RemoveEventByRemark's exact
            // eve_startdate match works when it is later given a date-only value.
            _SaveData.AddParameter("@2", DbType.DateTime, pStart.Date);
            _SaveData.AddParameter("@3", DbType.DateTime, pStart.Date);
            _SaveData.AddParameter("@4", DbType.Int32, 0);
            _SaveData.AddParameter("@5", DbType.Int32, 0);
            _SaveData.AddParameter("@6", DbType.Int32, 0);
            _SaveData.AddParameter("@7", DbType.String, pRemark);
            _SaveData.AddParameter("@8", DbType.Int64, -1);
            _SaveData.AddParameter("@9", DbType.Int32, 1);
            // Colours are stored as packed ARGB integers; for example, opaque white gives -1.
            _SaveData.AddParameter("@10", DbType.Int32, pForeColor.ToArgb());
            _SaveData.AddParameter("@11", DbType.Int32, pBackColor.ToArgb());
            _SaveData.AddParameter("@12", DbType.Int32, (int)pType);
            _SaveData.AddParameter("@13", DbType.Int32, 0);
            bool _Retval = Common.DBController.Execute(_SaveData);
            if (_Retval)
            {
                // On success the new row's auto ID replaces the -1 set above; on failure -1 is
                // returned.
                _AutoID = _SaveData.ResultAutoID;
            }
            return _AutoID;
        }
    }
}
