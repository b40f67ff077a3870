using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using IxraFen.Database;
using CommandType = IxraFen.Database.CommandType;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DBController on the default database (memdbfee.sql through the VistaDB stand-in), with the
    /// SQL as the program writes it.
    /// </summary>
    public class Database
    {
        private const string InsertBuilding = @"INSERT INTO [Building]
                           ([blg_name],[blg_othername],[blg_address],[blg_lst_auto_id],[blg_fee],[blg_prefix],[blg_nextnumber],[blg_enabled])
                     VALUES (@1,@2,@3,@4,@5,@6,@7,1)";

        private static CommandInfo Building(DBController pDb, string pName)
        {
            CommandInfo lCommand = new CommandInfo(InsertBuilding, CommandType.Text, true);
            lCommand.ParameterList.Add(pDb.GetParameter("@0", DbType.Int64, -1L));
            lCommand.ParameterList.Add(pDb.GetParameter("@1", DbType.String, pName));
            lCommand.ParameterList.Add(pDb.GetParameter("@2", DbType.String, "Tower"));
            lCommand.ParameterList.Add(pDb.GetParameter("@3", DbType.String, ""));
            lCommand.ParameterList.Add(pDb.GetParameter("@4", DbType.Int64, -1L));
            lCommand.ParameterList.Add(pDb.GetParameter("@5", DbType.Decimal, 12.5m));
            lCommand.ParameterList.Add(pDb.GetParameter("@6", DbType.String, "A"));
            lCommand.ParameterList.Add(pDb.GetParameter("@7", DbType.Int64, 7L));
            return lCommand;
        }

        [Fact]
        public void InsertWithParametersReturnsItsNewId()
        {
            DBController lDb = Db.Fresh();
            CommandInfo lInsert = Building(lDb, "大廈");

            Assert.True(lDb.Execute(lInsert));
            Assert.Equal(1L, lInsert.ResultAutoID);

            // RulesGenerateForm.LoadBuilding
            DataTable lTable = lDb.Fill("select * from [Building] where blg_enabled=1");
            Assert.Equal(1L, lTable.Rows[0]["_auto_id"]);
            Assert.Equal("大廈", lTable.Rows[0]["blg_name"]);
            Assert.Equal(12.5m, lTable.Rows[0]["blg_fee"]);
        }

        [Fact]
        public void ListOfCommandsGetsAnIdForEachInsert()
        {
            DBController lDb = Db.Fresh();
            // ExpiryEdit's insert; the two seeded Expiry rows come first.
            CommandInfo lExpiry = new CommandInfo(@"INSERT INTO [Expiry] ([exy_name],[exy_forecolor],[exy_backcolor],[exy_type],[exy_days],[exy_remark],[exy_enabled])
                         VALUES (@1,@2,@3,@4,@5,@6,@7)", CommandType.Text, true);
            lExpiry.ParameterList.Add(lDb.GetParameter("@1", DbType.String, "30日"));
            lExpiry.ParameterList.Add(lDb.GetParameter("@2", DbType.Int32, -16777216));
            lExpiry.ParameterList.Add(lDb.GetParameter("@3", DbType.Int32, -1));
            lExpiry.ParameterList.Add(lDb.GetParameter("@4", DbType.Int32, 2));
            lExpiry.ParameterList.Add(lDb.GetParameter("@5", DbType.Int32, 30));
            lExpiry.ParameterList.Add(lDb.GetParameter("@6", DbType.String, ""));
            lExpiry.ParameterList.Add(lDb.GetParameter("@7", DbType.Int32, 1));
            CommandInfo lBuilding = Building(lDb, "B");

            Assert.True(lDb.Execute(new List<CommandInfo> { lExpiry, lBuilding }));
            Assert.Equal(3L, lExpiry.ResultAutoID);
            Assert.Equal(1L, lBuilding.ResultAutoID);
        }

        [Fact]
        public void DateRangeFindsDatesStoredByParameters()
        {
            DBController lDb = Db.Fresh();
            DateTime[] lDates = { new DateTime(2024, 2, 29, 23, 0, 0), new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 18, 30, 0), new DateTime(2024, 4, 1) };
            foreach (DateTime lDate in lDates)
            {
                CommandInfo lInsert = new CommandInfo("INSERT INTO [FlatExpense] ([exp_flat_auto_id],[exp_inv_auto_id],[exp_date],[exp_amount]) VALUES (@1,@3,@6,@7)", CommandType.Write, true);
                lInsert.ParameterList.Add(lDb.GetParameter("@1", DbType.Int64, 5L));
                lInsert.ParameterList.Add(lDb.GetParameter("@3", DbType.Int64, -1L));
                lInsert.ParameterList.Add(lDb.GetParameter("@6", DbType.DateTime, lDate));
                lInsert.ParameterList.Add(lDb.GetParameter("@7", DbType.Decimal, 100.25m));
                Assert.True(lDb.Execute(lInsert));
            }
            DateTime lStart = new DateTime(2024, 3, 1), lEnd = new DateTime(2024, 3, 31);
            string lRange = string.Format(" exp_date >= '{0}' and exp_date < '{1}' ", lStart.ToString("yyyy/MM/dd"), lEnd.AddDays(1).ToString("yyyy/MM/dd"));

            DataTable lTable = lDb.Fill("select * from FlatExpense where" + lRange + "order by exp_date");
            Assert.Equal(new object[] { lDates[1], lDates[2] }, new object[] { lTable.Rows[0]["exp_date"], lTable.Rows[1]["exp_date"] });

            // Common.GetExpense's total unboxes to decimal.
            decimal lTotal = lDb.ExecuteScalar<decimal>(@"select isnull(sum(exp_amount),0) as total
                                from FlatExpense
                                left join Invoice on Invoice._auto_id = FlatExpense.exp_inv_auto_id
                                left join Account on Account._auto_id = FlatExpense.exp_acc_auto_id
                                 where " + lRange + " and exp_inv_auto_id <= 0 ", 0);
            Assert.Equal(200.5m, lTotal);
        }

        [Fact]
        public void SettingsAreWrittenAndReadAsCommonDoes()
        {
            DBController lDb = Db.Fresh();
            string lCount = "select count(*) from [Settings] where SET_Key = 'startdate'";
            string lGet = "select top 1 SET_Value from [Settings] where SET_Key = 'startdate'";

            // Common.SetSetting: count, then insert or update.
            Assert.Equal(0, lDb.ExecuteScalar<int>(lCount));
            CommandInfo lInsert = new CommandInfo("insert into [Settings] (SET_Key, SET_Value) values (@2, @1)", CommandType.PrepareText, false);
            lInsert.ParameterList.Add(lDb.GetParameter("@1", DbType.String, "2024/03/05"));
            lInsert.ParameterList.Add(lDb.GetParameter("@2", DbType.String, "startdate"));
            Assert.True(lDb.Execute(lInsert));
            Assert.Equal(1, lDb.ExecuteScalar<int>(lCount));

            CommandInfo lUpdate = new CommandInfo("update [Settings] set SET_Value=@1 where SET_Key=@2 ", CommandType.PrepareText, false);
            lUpdate.ParameterList.Add(lDb.GetParameter("@1", DbType.String, "2024/03/06"));
            lUpdate.ParameterList.Add(lDb.GetParameter("@2", DbType.String, "startdate"));
            Assert.True(lDb.Execute(lUpdate));

            // Common.GetSetting; the value stays as written.
            Assert.Equal("2024/03/06", lDb.ExecuteScalar<string>(lGet));
            Assert.Equal(1, lDb.ExecuteScalar<int>(lCount));
        }

        [Fact]
        public void LoginMarksTheSeededAdminAsLoggedIn()
        {
            DBController lDb = Db.Fresh();
            string lLoginCount = "select count(*) from [User] where usr_isin=1";
            string lLogin = "select * from [User] where usr_login='ADMIN' and usr_enabled=1";
            Assert.Equal(0, lDb.ExecuteScalar<int>(lLoginCount));

            // LoginForm: look up, compare the password, then write the server time.
            DataTable lUser = lDb.Fill(lLogin);
            Assert.Equal("admin", lUser.Rows[0]["usr_password"]);
            DateTime lNow = lDb.GetSystemDateTime();
            Assert.True(Math.Abs((lNow - DateTime.Now).TotalMinutes) < 1);
            lNow = lNow.AddTicks(-(lNow.Ticks % TimeSpan.TicksPerSecond));
            Assert.True(lDb.ExecuteQuery(string.Format(@"update [User] set usr_last = '{1}', usr_ping = '{1}', usr_ip='{2}', usr_isin=1 where _auto_id={0}",
                lUser.Rows[0]["_auto_id"], lNow.ToString("yyyy/MM/dd HH:mm:ss"), "127.0.0.1")));

            Assert.Equal(1, lDb.ExecuteScalar<int>(lLoginCount));
            // The next login reads the written time back as a date.
            Assert.Equal(lNow, lDb.Fill(lLogin).Rows[0]["usr_ping"]);
        }

        [Fact]
        public void FailingStatementIsRecordedAndTheRestRun()
        {
            DBController lDb = Db.Fresh();
            Assert.Null(lDb.Fill("select * from [NoSuchTable]"));
            Assert.False(lDb.ExecuteQuery("update [NoSuchTable] set a=1"));
            Assert.Equal(-1, lDb.ExecuteScalar<int>("select count(*) from [NoSuchTable]", -1));

            CommandInfo lBad = new CommandInfo("insert into [Settings] (SET_Nothing) values ('x')", CommandType.Execute, true);
            CommandInfo lGood = new CommandInfo("insert into [Settings] (SET_Key, SET_Value) values ('k', 'v')", CommandType.Execute, true);
            Assert.False(lDb.Execute(new List<CommandInfo> { lBad, lGood }));
            Assert.True(lBad.IsError);
            Assert.Contains("SET_Nothing", lBad.ErrorMessage);
            Assert.Equal(-1L, lBad.ResultAutoID);
            Assert.False(lGood.IsError);
            Assert.Equal("v", lDb.ExecuteScalar<string>("select top 1 SET_Value from [Settings] where SET_Key = 'k'"));
        }

        [Fact]
        public void CallWhileAnotherThreadQueriesWaitsAndRuns()
        {
            DBController lDb = Db.Fresh();
            // A long query on another thread, as the user ping timer's, while this thread saves.
            Thread lOther = new Thread(() => lDb.Fill("with recursive n(i) as (select 1 union all select i + 1 from n where i < 5000000) select count(*) from n"));
            lOther.Start();
            FieldInfo lExecuting = typeof(DBController).GetField("_Executing", BindingFlags.Instance | BindingFlags.NonPublic);
            while (!(bool)lExecuting.GetValue(lDb) && lOther.IsAlive) Thread.Sleep(1);

            Assert.True(lDb.ExecuteQuery("insert into [Settings] (SET_Key, SET_Value) values ('k', 'v')"));
            lOther.Join();
            Assert.Equal("v", lDb.ExecuteScalar<string>("select top 1 SET_Value from [Settings] where SET_Key = 'k'"));
        }

        [Fact]
        public void UpgradeProbesFindTheSchemaComplete()
        {
            DBController lDb = Db.Fresh();
            foreach (string lProbe in new[] {
                "select fea_group_auto_id from [CustomerFeature] where 1=0",
                "select fls_group_key from [FloorPlanSection] where 1=0",
                "select plog_close_type from [PlayLog] where 1=0",
                "select * from [PlayLogDevice] where 1=0" })
            {
                Assert.Equal(0, lDb.Fill(lProbe).Rows.Count);
            }
            Assert.Equal(1, lDb.Fill("select * from Settings where SET_Key='upgrade_playlog1'").Rows.Count);
            Assert.Equal(1, lDb.Fill("select * from Settings where SET_Key='upgrade_customer1'").Rows.Count);
        }

        [Fact]
        public void SummaryTablesMergeWithSqlServerTypes()
        {
            DBController lDb = Db.Fresh();
            Assert.True(lDb.ExecuteQuery("insert into FlatPayment (flp_flat_auto_id, flp_coa_auto_id, flp_pay_auto_id, flp_total, flp_amount, flp_interest) values (1, 2, -1, 10.5, 10, 0.5)"));
            // Mortgage's two summaries: one has a row to sum, the other sums nothing.
            string lSummary = @"select {2} as sumtype, count(*) as totalcount
                                        , isnull(sum(flp_total),0) as total
                                        , isnull(sum(flp_amount),0) as totalamount
                                        , isnull(sum(flp_interest),0) as totalinterest
                                        from FlatPayment 
                                        where flp_flat_auto_id = {0}
                                        and flp_coa_auto_id = {1}
                                        and flp_pay_auto_id {3}
                                        ";
            DataTable lTable = lDb.Fill(string.Format(lSummary, 1, 2, 0, "<= -1"));
            lTable.Merge(lDb.Fill(string.Format(lSummary, 1, 2, 1, "> -1")));

            Assert.Equal(typeof(int), lTable.Columns["totalcount"].DataType);
            Assert.Equal(10.5m, lTable.Rows[0]["total"]);
            Assert.Equal(0m, lTable.Rows[1]["total"]);
        }

        [Fact]
        public void DateDiffCountsBoundariesAsSqlServer()
        {
            DBController lDb = Db.Fresh();
            Assert.True(lDb.ExecuteQuery("insert into [Flat] (flat_enddate) values ('2024/04/01')"));

            // FlatEdit's days and months to the end of a contract, from 31 March 23:59.
            DataTable lTable = lDb.Fill(string.Format(@"select DATEDIFF(day, '{0}', Flat.flat_enddate) as days_diff
                                                                , DATEDIFF(month, '{0}', Flat.flat_enddate) as months_diff
                                                                from [Flat]", "2024/03/31 23:59"));
            Assert.Equal(1, lTable.Rows[0]["days_diff"]);
            Assert.Equal(1, lTable.Rows[0]["months_diff"]);
        }

        [Fact]
        public void GenuineVistaDBFileIsRefused()
        {
            DBController lDb = Db.Fresh();
            string lPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".vdb3");
            File.WriteAllBytes(lPath, new byte[] { 0x56, 0x44, 0x42, 0x33, 0, 0, 0, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            lDb.Init(new DatabaseInfo() { Type = "VistaDB", Server = lPath, Database = "memdb_feemahjong" });

            // Common.InitConnection's test open fails with the reason.
            Exception lError = Assert.ThrowsAny<Exception>(() => lDb.Open());
            Assert.Contains("VistaDB", lError.Message);
        }
    }
}
