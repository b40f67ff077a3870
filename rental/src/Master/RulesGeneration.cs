/*
 * Creates fee records from recurring flat rules, one calendar day at a time, on a worker thread.
 * Callers call Init to store the range, building and type, then StartThread, which runs
 * StartByDateRange. For each day, Start loads the rules due that day and filters each one through
 * CheckRules. AddExpense then inserts a FlatExpense row for each rule that passes. Progress is
 * reported only through events raised on the worker thread. Setting ShouldStop ends the loops
 * between rows or between days.
 */
using IxraFen.Database;
using System;
using System.Data;
using System.Linq;

namespace rental.Master
{
    public class RulesGeneration
    {
        public long BuildingAutoID { get; set; }
        public DateTime GenerateDate { get; set; }
        public DateTime GenerateStartDate { get; set; }
        public DateTime GenerateEndDate { get; set; }
        public Boolean IsLastday { get; set; }
        /// <summary>
        /// Rules due on the current day; reset by each Start.
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// Expenses inserted over the whole range; reset only in StartByDateRange.
        /// </summary>
        public int TotalCountGenerated { get; set; }
        public int CurrentIndex { get; set; }
        public System.Threading.Thread MainThread { get; set; }
        public Boolean ShouldStop { get; set; }
        public EventType Type { get; set; }

        /// <summary>
        /// Carries the rule row and the flat details to handlers. The shorter constructors are used
        /// for errors and leave the other fields at their defaults.
        /// </summary>
        public class OnGeneratingArgs : EventArgs
        {
            public DataRow RulesDataRow = null;
            public string Building = "";
            public string Number = "";
            public string Floor = "";
            public string Block = "";
            public long ExpenseAutoID = -1;
            public string ExpenseName = "";
            public string Error = "";

            public OnGeneratingArgs(DataRow pRulesDataRow, string pBuilding, string pNumber, string pFloor, string pBlock, long pExpenseAutoID, string pExpenseName, string pError = "")
            {
                RulesDataRow = pRulesDataRow;
                Building = pBuilding;
                Number = pNumber;
                Floor = pFloor;
                Block = pBlock;
                ExpenseAutoID = pExpenseAutoID;
                ExpenseName = pExpenseName;
                Error = pError;
            }

            public OnGeneratingArgs(DataRow pRulesDataRow, string pError)
            {
                RulesDataRow = pRulesDataRow;
                Error = pError;
            }

            public OnGeneratingArgs(string pError)
            {
                Error = pError;
            }
        }

        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public event EventHandler<OnGeneratingArgs> OnGenerating = delegate { };
        public event EventHandler<OnGeneratingArgs> OnGenerated = delegate { };
        public event EventHandler<OnGeneratingArgs> OnError = delegate { };
        public event EventHandler OnInit = delegate { };
        public event EventHandler OnStarted = delegate { };
        public event EventHandler OnFinish = delegate { };
        public event EventHandler OnAllCompleted = delegate { };

        /// <summary>
        /// Only the start date is cut to midnight. The end date keeps its time, and because each
        /// GenerateDate is at midnight the loop still reaches the end day.
        /// </summary>
        public void Init(DateTime pDateTime, DateTime pEndDate, EventType pType, long pBuildingAutoID = -1)
        {
            ShouldStop = false;
            GenerateDate = pDateTime.Date;
            GenerateStartDate = pDateTime.Date;
            GenerateEndDate = pEndDate;
            BuildingAutoID = pBuildingAutoID;
            Type = pType;
        }

        public void StartThread()
        {
            ShouldStop = false;
            MainThread = new System.Threading.Thread(StartByDateRange);
            MainThread.Start();
        }

        /// <summary>
        /// If the end is before the start, only the start day runs. Otherwise every day up to the
        /// end runs: a start on the 30th of a 31-day month and an end on the 2nd run four days.
        /// OnAllCompleted fires after a stop too.
        /// </summary>
        void StartByDateRange()
        {
            TotalCountGenerated = 0;
            GenerateDate = GenerateStartDate;

            if (GenerateEndDate < GenerateDate)
                Start();
            else
            {
                while (GenerateDate <= GenerateEndDate)
                {
                    if (ShouldStop)
                    {
                        break;
                    }

                    Start();

                    GenerateDate = GenerateDate.AddDays(1);
                }
            }

            OnAllCompleted(this, new EventArgs());
        }

        /// <summary>
        /// Handles one day: OnInit, query, OnStarted, the pass over rows, then OnFinish. OnFinish
        /// is raised even after a stop or a failed query.
        /// </summary>
        void Start()
        {
            OnInit(this, new EventArgs());

            int day = GenerateDate.Day;

            // The first day of the next month. Expenses dated before it count for lastdate, up to
            // the end of the generate month.
            DateTime NextMonth = new DateTime(GenerateDate.Year, GenerateDate.Month, 1).AddMonths(1);

            // On a month's last day, rules with flr_day -1 match as well as the day number. On the
            // 30th of a 30-day month the query matches flr_day -1 or 30. On other days both slots
            // hold the day number.
            IsLastday = GenerateDate.AddDays(1).Month != GenerateDate.Month;
            if (IsLastday) day = -1;

            string where = "";
            // -1 means every building.
            if (BuildingAutoID != -1)
            {
                where = String.Format(" and flat_blg_auto_id = {0}", BuildingAutoID);
            }
            where += String.Format(" and Flat.flat_type = {0}", (int)Type);

            // totalcount counts every expense ever made from the rule. lastdate is the latest one
            // before NextMonth.
            string sql = String.Format(@"select FlatRules.*
                                            , Flat.flat_blg_auto_id, Flat.flat_floor, Flat.flat_block, Flat.flat_number, Flat.flat_code
                                            , Account.acc_grp_auto_id
                                            , Building.blg_name
                                            , (select count(_auto_id) from FlatExpense where FlatExpense.exp_flr_auto_id = FlatRules._auto_id) as totalcount
                                            , (select top 1 exp_date from FlatExpense where FlatExpense.exp_flr_auto_id = FlatRules._auto_id and exp_date < '{3}' order by exp_date desc) as lastdate
                                            from FlatRules
                                            inner join Flat on Flat._auto_id = FlatRules.flr_flat_auto_id
                                            inner join Account on Account._auto_id = FlatRules.flr_acc_auto_id
                                            left join Building on Building._auto_id = Flat.flat_blg_auto_id
                                            where flat_enabled = 1 and flr_enabled = 1 and (flr_day = {1} or flr_day = {2})
                                            {0}
                                            ", where, day, GenerateDate.Day, NextMonth.ToString("yyyy/MM/dd"));

            DataTable dt = Common.DBController.Fill(sql); 
            if (dt != null)
            {
                DataView dtview = new DataView(dt);
                // Processes rows grouped by building, then floor, block and number.
                dtview.Sort = "flat_blg_auto_id, flat_floor, flat_block, flat_number";

                TotalCount = dtview.Count;
                CurrentIndex = 0;
                OnStarted(this, new EventArgs());

                foreach (DataRowView drow in dtview)
                {
                    if (ShouldStop)
                    {
                        break;
                    }

                    DataRow dr = drow.Row;

                    string name = "";
                    // A failing row is reported through OnError, and the loop continues with the
                    // next row.
                    try
                    {
                        // Raised before the check with id -1 and an empty name, because the name
                        // is built only in AddExpense.
                        OnGenerating(this, new OnGeneratingArgs(dr, dr["flat_code"].ToString(), dr["flat_number"].ToString(), dr["flat_floor"].ToString(), dr["flat_block"].ToString(), -1, name));

                        if (CheckRules(dr))
                        {
                            if (ShouldStop)
                            {
                                break;
                            }

                            long r = AddExpense(dr, ref name);
                            if (r != -1)
                            {
                                TotalCountGenerated++;

                                OnGenerated(this, new OnGeneratingArgs(dr, dr["flat_code"].ToString(), dr["flat_number"].ToString(), dr["flat_floor"].ToString(), dr["flat_block"].ToString(), r, name));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        OnError(this, new OnGeneratingArgs(dr, String.Format("發生錯誤！\r\n{0}", ex.Message)));
                    }

                    if (MainThread != null) System.Threading.Thread.Sleep(10);
                    CurrentIndex++;
                }
            }
            else
            {
                OnError(this, new OnGeneratingArgs("開啟資料庫錯誤！"));
            }


            OnFinish(this, new EventArgs());
        }

        /// <summary>
        /// All tests must pass. With flr_repeat above 0, the rule stops at that many expenses:
        /// repeat 12 with 12 existing gives false. An expense already in the generate month blocks
        /// another. With flr_interval above 0, the month must be exactly interval + 1 after
        /// lastdate's month: interval 2 after month 1 allows only month 4. With no earlier expense,
        /// only the repeat test applies.
        /// </summary>
        Boolean CheckRules(DataRow pDataRow)
        {
            Boolean r = true;

            int repeat = Convert.ToInt32(pDataRow["flr_repeat"]);
            int totalcount = Convert.ToInt32(pDataRow["totalcount"]);
            int interval = Convert.ToInt32(pDataRow["flr_interval"]);

            if (repeat > 0)
            {
                if (totalcount >= repeat)
                {
                    r = false;
                }
            }

            if (!pDataRow.IsNull("lastdate"))
            {
                DateTime lastdate = Convert.ToDateTime(pDataRow["lastdate"]);
                if (new DateTime(lastdate.Year, lastdate.Month, 1) == new DateTime(GenerateDate.Year, GenerateDate.Month, 1))
                {
                    r = false;
                }
                else
                {
                    if (interval > 0)
                    {
                        DateTime next = new DateTime(lastdate.Year, lastdate.Month, 1).AddMonths(interval + 1);
                        if (next != new DateTime(GenerateDate.Year, GenerateDate.Month, 1))
                        {
                            r = false;
                        }
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Returns the new auto id, or -1 if Execute fails. exp_flr_auto_id links the row to the
        /// rule, so it counts toward totalcount and lastdate on later days.
        /// </summary>
        long AddExpense(DataRow pDataRow, ref string pName)
        {
            long r = -1;
            string SQL = @"INSERT INTO [FlatExpense]
                           ([exp_flat_auto_id]
                           ,[exp_acc_auto_id]
                           ,[exp_inv_auto_id]
                           ,[exp_grp_auto_id]
                           ,[exp_remark]
                           ,[exp_date]
                           ,[exp_amount]
                           ,[exp_deduct]
                           ,[exp_type]
                           ,[exp_enabled]
                           ,[exp_flr_auto_id])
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
                           ,@11)";

            CommandInfo cmd = new CommandInfo(SQL, IxraFen.Database.CommandType.Write, r == -1);
            string acc_name = pDataRow["flr_name"].ToString();
            // {y}, {m} and {d} become unpadded numbers: on day 5 of month 3, "{m}/{d}" gives
            // "3/5".
            acc_name = acc_name.Replace("{y}", GenerateDate.Year.ToString()).Replace("{m}", GenerateDate.Month.ToString()).Replace("{d}", GenerateDate.Day.ToString());
            pName = acc_name;
            cmd.AddParameter("@1", DbType.Int64, pDataRow["flr_flat_auto_id"]);
            cmd.AddParameter("@2", DbType.Int64, pDataRow["flr_acc_auto_id"]);
            // Fixed values are invoice -1, deduction 0, exp_type 1 and enabled 1.
            cmd.AddParameter("@3", DbType.Int64, -1);
            cmd.AddParameter("@4", DbType.Int64, pDataRow["acc_grp_auto_id"]);
            cmd.AddParameter("@5", DbType.String, acc_name);
            cmd.AddParameter("@6", DbType.DateTime, GenerateDate);
            cmd.AddParameter("@7", DbType.Decimal, pDataRow["flr_amount"]);
            cmd.AddParameter("@8", DbType.Decimal, 0);
            cmd.AddParameter("@9", DbType.Decimal, 1);
            cmd.AddParameter("@10", DbType.Int32, 1);
            cmd.AddParameter("@11", DbType.Int64, Convert.ToInt64(pDataRow["_auto_id"]));

            Boolean RS = Common.DBController.Execute(cmd);

            if (RS)
            {
                r = cmd.ResultAutoID;
            }

            return r;
        }

    }
}
