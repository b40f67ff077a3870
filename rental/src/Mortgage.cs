/*
 * Computes an amortised loan schedule and stores and queries its instalments as FlatPayment rows
 * tied to a flat and a configured account id. Calculate fills Amount with the fixed monthly
 * instalment and CapitalAmount with each month's principal share. GenerateMortgageDataTable turns
 * those values into unsaved rows, one per month. The other methods work on stored rows, where
 * flp_pay_auto_id of -1 or below marks an instalment outstanding and anything above -1 marks it
 * paid. Instance queries filter on COAAutoID, which LoadCOAAutoID reads from settings.
 */
using IxraFen.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace rental
{
    public class Mortgage
    {
        /// <summary>
        /// Fixed monthly instalment, rounded to 2 places by Calculate; stays 0 until Calculate runs
        /// with a positive period.
        /// </summary>
        public double Amount { get; set; }

        /// <summary>
        /// Principal share of each instalment, one entry per period in order, each rounded to 2
        /// places.
        /// </summary>
        public List<double> CapitalAmount { get; set; }

        public long BankAutoID { get; set; }

        /// <summary>
        /// Account id stamped on generated rows and used to filter every instance query; -1 when
        /// the setting is absent.
        /// </summary>
        public long COAAutoID { get; set; }

        public long COAInterestAutoID { get; set; }

        /// <summary>
        /// Decimal places GenerateMortgageDataTable rounds amounts to; defaults to 2.
        /// </summary>
        public int Digit { get; set; }

        public Mortgage()
        {
            this.Digit = 2;
            this.BankAutoID = -1;
            this.COAAutoID = -1;
            this.COAInterestAutoID = -1;
            this.Amount = 0;
            this.CapitalAmount = new List<double>();
            LoadCOAAutoID();
        }

        /// <summary>
        /// Sets the rounding digits, loads the account ids from settings and then calculates the
        /// schedule straight away.
        /// </summary>
        public Mortgage(double pYearRate, double pPeriod, double pAmount, int pDigit)
        {
            this.Digit = pDigit;
            this.COAAutoID = -1;
            this.COAInterestAutoID = -1;
            this.Amount = 0;
            this.CapitalAmount = new List<double>();
            LoadCOAAutoID();
            Calculate(pYearRate, pPeriod, pAmount);
        }

        public void LoadCOAAutoID()
        {
            // Both ids fall back to -1 when their settings are missing.
            COAAutoID = Common.GetSetting<long>("coa_mortgage", -1);
            COAInterestAutoID = Common.GetSetting<long>("coa_mortgage_int", -1);
        }

        public void Calculate(double pYearRate, double pPeriod, double pAmount)
        {
            // A period of zero or less leaves Amount and CapitalAmount unchanged.
            if (pPeriod > 0)
            {
                // Pmt takes the monthly rate (year rate / 12) and returns the payment as a
                // negative outflow, hence the sign flip. Example: rate 0.06 over 12 periods on
                // 12000 gives a monthly rate of 0.005 and an instalment of 1032.80.
                this.Amount = Math.Round(Microsoft.VisualBasic.Financial.Pmt(pYearRate / 12, (double)pPeriod, pAmount, 0, Microsoft.VisualBasic.DueDate.EndOfPeriod) * -1, 2);
                
                this.CapitalAmount = new List<double>();
                for (int i = 0; i < pPeriod; i++)
                {
                    // PPmt gives the principal share of period i+1. In the example, the first
                    // share is 1032.80 minus 60 of interest, giving 972.80, and the shares grow
                    // month by month.
                    double CapPayment = Math.Round(Microsoft.VisualBasic.Financial.PPmt(pYearRate / 12, (double)(i + 1), (double)pPeriod, pAmount, 0, Microsoft.VisualBasic.DueDate.EndOfPeriod) * -1, 2);
                    this.CapitalAmount.Add(CapPayment);
                }
                
            }
        }

        public DataTable GenerateMortgageDataTable(long pFlatAutoID, DateTime pStartDate)
        {
            // The where 1=0 query returns no rows, which yields an empty table with FlatPayment's
            // columns to hold the new rows.
            DataTable _DataTable = Common.DBController.Fill("select top 1 * from FlatPayment where 1=0");
            DateTime _Date = pStartDate;
            int _Count = 1;
            this.CapitalAmount.ForEach((_Capital) =>
            {
                DataRow _DataRow = _DataTable.NewRow();
                // Rows carry -1 as their id; the table is only returned and not written to the
                // database here.
                _DataRow["_auto_id"] = -1;
                _DataRow["flp_flat_auto_id"] = pFlatAutoID;
                _DataRow["flp_coa_auto_id"] = this.COAAutoID;
                _DataRow["flp_date"] = _Date;
                _DataRow["flp_amount"] = Math.Round(_Capital, this.Digit);

                // Interest is the instalment minus its principal, both rounded first. For the
                // example's first month that is 1032.80 - 972.80 = 60.00.
                _DataRow["flp_interest"] = Math.Round(this.Amount, this.Digit) - Math.Round(_Capital, this.Digit);

                _DataRow["flp_total"] = Math.Round(this.Amount, this.Digit);
                // -1 makes every generated row outstanding under the rule the queries below use.
                _DataRow["flp_pay_auto_id"] = -1;
                _DataRow["flp_remark"] = "";
                _DataRow["flp_eve_auto_id"] = -1;
                

                _DataTable.Rows.Add(_DataRow);

                // Each date is computed from pStartDate rather than from the previous row. A start
                // on day 31 therefore drops to a shorter month's last day and then returns to day
                // 31, instead of drifting.
                _Date = pStartDate.AddMonths(_Count++);
            });
            return _DataTable;
        }

        /// <summary>
        /// Marks as paid, by setting flp_pay_auto_id to 0, each outstanding row for this account
        /// dated on or before pDate. No flat filter is applied, so this spans all flats. Returns
        /// the count taken before the update, or 0 when nothing matches.
        /// </summary>
        public int UpdateMortgage(DateTime pDate)
        {
            bool _Result = false;
            int rowCount = 0;
            string _Command = @"select count(*) as total from [FlatPayment] 
                                    where flp_coa_auto_id = {0}
                                    and flp_date < '{1}'
                                    and flp_pay_auto_id <= -1";

            // Using the day after pDate with a strict less-than includes the whole of pDate
            // whatever its time part.
            string _Query = string.Format(_Command, this.COAAutoID, pDate.Date.AddDays(1).ToString("yyyy/MM/dd"));
            DataTable _DataTable = Common.DBController.Fill(_Query);
            if (_DataTable.Rows.Count > 0)
            {
                if (!_DataTable.Rows[0].IsNull("total"))
                {
                    rowCount = Convert.ToInt32(_DataTable.Rows[0]["total"]);

                    if (rowCount > 0)
                    {
                        // 0 is above -1, so updated rows count as paid in GetMortgageLastDate and
                        // GetMortgageSummary.
                        _Command = @"update [FlatPayment] set flp_pay_auto_id = 0 
                                    where flp_coa_auto_id = {0}
                                    and flp_date < '{1}'
                                    and flp_pay_auto_id <= -1";

                        _Query = string.Format(_Command, this.COAAutoID, pDate.Date.AddDays(1).ToString("yyyy/MM/dd"));
                        _Result = Common.DBController.ExecuteQuery(_Query);
                    }
                }
            }
            
            return rowCount;
        }

        /// <summary>
        /// Inserts one row through a parameterised command, storing pRate in flp_interest, an empty
        /// remark and -1 for flp_eve_auto_id. It takes the account id as an argument instead of
        /// using COAAutoID, and returns what DBController.Execute reports.
        /// </summary>
        public static bool InsertMortgage(long pFlatAutoID, long pCOAAutoID, long pBankAutoID, long pPayAutoID, 
            DateTime pDate, decimal pAmount, decimal pRate, decimal pTotal)
        {
            bool _Result = false;

            string _CommandText = @"INSERT INTO [FlatPayment]
                           ([flp_flat_auto_id]
                           ,[flp_coa_auto_id]
                           ,[flp_date]
                           ,[flp_amount]
                           ,[flp_interest]
                           ,[flp_total]
                           ,[flp_pay_auto_id]
                           ,[flp_remark]
                           ,[flp_eve_auto_id]
                            ,[flp_bank_auto_id])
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

            CommandInfo _CommandInfo = new CommandInfo(_CommandText, IxraFen.Database.CommandType.Text, true);

            _CommandInfo.AddParameter("@1", DbType.Int64, pFlatAutoID);
            _CommandInfo.AddParameter("@2", DbType.Int64, pCOAAutoID);
            _CommandInfo.AddParameter("@3", DbType.DateTime, pDate);
            _CommandInfo.AddParameter("@4", DbType.Decimal, pAmount); 
            _CommandInfo.AddParameter("@5", DbType.Decimal, pRate);
            _CommandInfo.AddParameter("@6", DbType.Decimal, pTotal);
            _CommandInfo.AddParameter("@7", DbType.Int64, pPayAutoID);
            _CommandInfo.AddParameter("@8", DbType.String, "");
            _CommandInfo.AddParameter("@9", DbType.Int64, -1);
            _CommandInfo.AddParameter("@10", DbType.Int64, pBankAutoID);

            _Result = Common.DBController.Execute(_CommandInfo);

            return _Result;
        }

        /// <summary>
        /// Selects which instalment GetMortgageLastDate returns: the earliest or latest among paid,
        /// outstanding or all rows.
        /// </summary>
        public enum MortgageDateType
        {
            FirstPaid = 0,
            LastPaid = 1,
            FirstOutstanding = 2,
            LastOutstanding = 3,
            FirstDate = 4,
            LastDate = 5
        }

        /// <summary>
        /// Loads every row for the flat and this account, then picks one through a DataView sort
        /// and filter. Returns null when no row passes the filter.
        /// </summary>
        public DataRow GetMortgageLastDate(long pFlatAutoID, MortgageDateType pType)
        {
            DataRow _Result = null;
            DateTime _MaxDate = DateTime.MinValue;
            string _Command = string.Format(@"select * from FlatPayment
                                            where flp_flat_auto_id = {0}
                                            and flp_coa_auto_id = {1}
                                            order by flp_date
                                            ", pFlatAutoID, this.COAAutoID);
            DataTable _DataTable = Common.DBController.Fill(_Command);
            DataView _DataView = new DataView(_DataTable);

            // A value outside the listed cases leaves the view unsorted and unfiltered, so the
            // earliest row in the query's order comes back.
            switch (pType)
            {
                case MortgageDateType.FirstPaid:
                    _DataView.Sort = "flp_date";
                    _DataView.RowFilter = "flp_pay_auto_id > -1";
                    break;

                case MortgageDateType.LastPaid:
                    _DataView.Sort = "flp_date desc";
                    _DataView.RowFilter = "flp_pay_auto_id > -1";
                    break;

                case MortgageDateType.FirstOutstanding:
                    _DataView.Sort = "flp_date";
                    _DataView.RowFilter = "flp_pay_auto_id <= -1";
                    break;

                case MortgageDateType.LastOutstanding:
                    _DataView.Sort = "flp_date desc";
                    _DataView.RowFilter = "flp_pay_auto_id <= -1";
                    break;

                case MortgageDateType.FirstDate:
                    _DataView.Sort = "flp_date";
                    _DataView.RowFilter = "";
                    break;

                case MortgageDateType.LastDate:
                    _DataView.Sort = "flp_date desc";
                    _DataView.RowFilter = "";
                    break;
            }

            if (_DataView.Count > 0)
            {
                _MaxDate = Convert.ToDateTime(_DataView[0]["flp_date"]);
                _Result = _DataView[0].Row;
            }

            return _Result;
        }

        public DataTable GetMortgageSummary(long pFlatAutoID, DateTime? pStartDate = null, DateTime? pEndDate = null)
        {
            // Reloads the account ids first, so the summary follows the current settings even on
            // an instance built earlier.
            LoadCOAAutoID();
            string _SQL = "";
            // Optional bounds are inclusive at both ends: the end date is moved on one day and
            // compared with less-than.
            if(pStartDate.HasValue)
            _SQL += string.Format(" and flp_date >= '{0}' ", pStartDate.Value.ToString("yyyy/MM/dd"));
            if (pEndDate.HasValue)
            _SQL += string.Format(" and flp_date < '{0}' ", pEndDate.Value.AddDays(1).ToString("yyyy/MM/dd"));
            
            // This query totals outstanding rows as sumtype 0, and the next totals paid rows as
            // sumtype 1. count(*) with isnull keeps each query to a single row, with zeros when
            // nothing matches.
            string _Command = string.Format(@"select 0 as sumtype, count(*) as totalcount
                                        , isnull(sum(flp_total),0) as total
                                        , isnull(sum(flp_amount),0) as totalamount
                                        , isnull(sum(flp_interest),0) as totalinterest
                                        from FlatPayment 
                                        where flp_flat_auto_id = {0}
                                        and flp_coa_auto_id = {1}
                                        and flp_pay_auto_id <= -1
                                        " + _SQL, pFlatAutoID, this.COAAutoID);
            DataTable _Dt = Common.DBController.Fill(_Command);

            _Command = string.Format(@"select 1 as sumtype, count(*) as totalcount
                                        , isnull(sum(flp_total),0) as total
                                        , isnull(sum(flp_amount),0) as totalamount
                                        , isnull(sum(flp_interest),0) as totalinterest
                                        from FlatPayment 
                                        where flp_flat_auto_id = {0}
                                        and flp_coa_auto_id = {1}
                                        and flp_pay_auto_id > -1
                                        " + _SQL, pFlatAutoID, this.COAAutoID);
            DataTable _Dt2 = Common.DBController.Fill(_Command);
            // Merge adds the paid row to the outstanding row's table, so the caller receives both
            // summary rows in one table.
            _Dt.Merge(_Dt2);
            return _Dt;

        }
    }

}
