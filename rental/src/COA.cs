/*
 * Tracks an account balance as debit and credit totals, and builds account balance tables from the
 * database. GetGL, GetPayment and GetIncome each return one row of sums over a date range for each
 * account, or for each account and bank. Their filters are an optional account, owner, flat, type
 * and kind. LoadCOABalance starts every ChartOfAccount row from its stored coa_balance plus its
 * journal movement, then posts loan payments and paid income in pairs against bank accounts. It
 * reads and writes the dr and cr columns through COA instances. GetCOAIncome and GetCOAPayment
 * reduce the same queries to one signed total.
 */
using System;
using System.Linq;
using System.Data;

namespace rental
{
    /// <summary>
    /// Holds one balance as two sides, DR and CR. After CalculateBalance both sides are
    /// non-negative and at most one of them is non-zero.
    /// </summary>
    public class COA
    {
        /// <summary>
        /// Decides the normal side in GetDRSide, and so where AddAmountByKind posts.
        /// </summary>
        public ChartOfAccountKind Kind = ChartOfAccountKind.Asset;
        public decimal DR = 0;
        public decimal CR = 0;

        /// <summary>
        /// Loads existing totals and nets them at once. For example, DR 300 and CR 500 become DR 0
        /// and CR 200.
        /// </summary>
        public COA(ChartOfAccountKind pKind, decimal pDR, decimal pCR)
        {
            Kind = pKind;

            Clear();

            DR = pDR;
            CR = pCR;

            CalculateBalance();
        }

        /// <summary>
        /// Starts from one signed amount: a positive amount lands in DR and a negative one in CR.
        /// For example, -75 gives CR 75.
        /// </summary>
        public COA(ChartOfAccountKind pKind, decimal pAmount)
        {
            Kind = pKind;

            Clear();

            AddAmount(pAmount);
        }

        public void Clear()
        {
            DR = 0;
            CR = 0;
        }

        /// <summary>
        /// Nets the two sides into one. DR - CR is written back through AddAmount, so a positive
        /// net becomes DR and a negative net becomes CR. For example, DR 1200 and CR 450 become DR
        /// 750 and CR 0. A zero net leaves both sides at zero because AddAmount ignores zero.
        /// </summary>
        public void CalculateBalance()
        {
            decimal iBal = DR - CR;

            // Clearing first is required; without it the net would be added on top of the old
            // totals.
            Clear();

            AddAmount(iBal);
        }

        /// <summary>
        /// Returns true for debit-normal kinds (Asset, Expense) and false for credit-normal ones
        /// (Liability, Equity, Income). Any other Kind value keeps the initial true.
        /// </summary>
        public bool GetDRSide()
        {
            bool iDRSide = true;

            switch (Kind)
            {
                case ChartOfAccountKind.Asset:
                    iDRSide = true;
                    break;
                case ChartOfAccountKind.Liability:
                    iDRSide = false;
                    break;
                case ChartOfAccountKind.Equity:
                    iDRSide = false;
                    break;
                case ChartOfAccountKind.Income:
                    iDRSide = false;
                    break;
                case ChartOfAccountKind.Expense:
                    iDRSide = true;
                    break;
            }

            return iDRSide;
        }

        /// <summary>
        /// Posts the size of pAmount to the kind's normal side and ignores its sign. On a
        /// Liability, both 500 and -500 add 500 to CR. LoadCOABalance uses this for the stored
        /// opening balance.
        /// </summary>
        public void AddAmountByKind(decimal pAmount)
        {
            if (pAmount == 0)
                return;

            if (GetDRSide())
            {
                DR += Math.Abs(pAmount);
            }
            else
            {
                CR += Math.Abs(pAmount);
            }
        }

        /// <summary>
        /// Posts by sign. In both branches a positive amount goes to DR and a negative one goes to
        /// CR as its absolute value, so the result does not depend on Kind. For example, -40 on an
        /// Asset gives CR 40, and +40 on Income gives DR 40.
        /// </summary>
        public void AddAmount(decimal pAmount)
        {
            if (pAmount == 0)
                return;

            if (GetDRSide())
            {
                if (pAmount >= 0)
                    DR += Math.Abs(pAmount);
                else
                    CR += Math.Abs(pAmount);
            }
            else
            {
                if (pAmount <= 0)
                    CR += Math.Abs(pAmount);
                else
                    DR += Math.Abs(pAmount);
            }
        }

        /// <summary>
        /// Returns summed FlatExpense amounts per account. With pPaid, rows must be linked to an
        /// invoice that has a bank, are dated by the invoice pay date, and are grouped by account,
        /// bank and the bank's own account, which LoadCOABalance needs for the bank posting.
        /// Without pPaid, only expenses with no invoice (exp_inv_auto_id &lt;= -1) are summed,
        /// dated by exp_date and grouped by account alone.
        /// </summary>
        public static DataTable GetIncome(DateTime pStartDate, DateTime pEndDate, long pCOAAutoID = -1, bool pPaid = true, long pOwnerAutoID = -1, long pFlatAutoID = -1, int pEventType = -1, long pAccountGroup = -1, ChartOfAccountKind? pAccountType = null)
        {
            // Each filter fragment starts with " and" so it can follow the fixed where conditions;
            // an empty string adds nothing.
            string _AccountWhere = "";
            string _FlatWhere = "";

            // -1 means any account and anything from 0 up filters, so 0 is a usable account id
            // here, while the owner, flat, type and group ids must be above 0.
            if (pCOAAutoID > -1)
                _AccountWhere = string.Format(" and acc_coa_auto_id = {0} ", pCOAAutoID);
            if (pOwnerAutoID > 0)
                _FlatWhere = string.Format(" and flat_own_auto_id = {0}", pOwnerAutoID);
            // The flat condition is assigned rather than appended, so when both an owner and a
            // flat are given only the flat condition is kept. The filters after it append to
            // whichever one is present.
            if (pFlatAutoID > 0)
                _FlatWhere = string.Format(" and exp_flat_auto_id = {0}", pFlatAutoID);
            if (pEventType > 0)
                _FlatWhere += string.Format(" and flat_type = {0}", pEventType);
            if (pAccountGroup > 0)
                _FlatWhere += string.Format(" and exp_grp_auto_id = {0}", pAccountGroup);
            // coa_kind comes from the left-joined ChartOfAccount and is compared with the enum's
            // integer value.
            if (pAccountType != null)
                _FlatWhere += string.Format(" and coa_kind = {0}", (int)pAccountType);

            string _SQL = "";
            if (pPaid)
            {
                // The end date is moved forward one day and compared with <, so entries anywhere
                // on the end day count. Invariant culture keeps "/" as the separator in the date
                // text.
                _SQL = string.Format(@"select acc_coa_auto_id, inv_bank_auto_id, ListingsBank.lst_coa_auto_id, sum(exp_amount) as total_amount
                                from FlatExpense
								inner join Account on Account._auto_id = FlatExpense.exp_acc_auto_id
                                inner join Invoice on Invoice._auto_id = FlatExpense.exp_inv_auto_id
								inner join ListingsBank on ListingsBank.lst_auto_id = Invoice.inv_bank_auto_id
                                left join Flat on Flat._auto_id = FlatExpense.exp_flat_auto_id
                                left join ChartOfAccount on ChartOfAccount._auto_id = Account.acc_coa_auto_id
                                where inv_bank_auto_id > -1 and exp_inv_auto_id > -1
                                and inv_paydate >= '{0}' and inv_paydate < '{1}'
                                {2}
                                {3}
                                group by acc_coa_auto_id, inv_bank_auto_id, ListingsBank.lst_coa_auto_id
                                ", pStartDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), pEndDate.AddDays(1).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), _AccountWhere, _FlatWhere);
            }
            else
            {
                // Only expenses not yet on an invoice are summed here. The same filters apply, but
                // the result has no bank columns.
                _SQL = string.Format(@"select acc_coa_auto_id, sum(exp_amount) as total_amount
                                from FlatExpense
								inner join Account on Account._auto_id = FlatExpense.exp_acc_auto_id
                                left join Flat on Flat._auto_id = FlatExpense.exp_flat_auto_id
                                left join ChartOfAccount on ChartOfAccount._auto_id = Account.acc_coa_auto_id
                                where exp_inv_auto_id <= -1
                                and exp_date >= '{0}' and exp_date < '{1}'
                                {2}
                                {3}
                                group by acc_coa_auto_id
                                ", pStartDate.ToString("yyyy/MM/dd"), pEndDate.AddDays(1).ToString("yyyy/MM/dd"), _AccountWhere, _FlatWhere);
            }

            DataTable _Result = Common.DBController.Fill(_SQL);

            return _Result;
        }

        /// <summary>
        /// Sums FlatPayment amounts and interest per loan account, bank and bank's own account over
        /// the date range. Rows need a bank and an flp_pay_auto_id above -1. pNoMortgage narrows
        /// this to above 0, dropping rows whose flp_pay_auto_id is exactly 0.
        /// </summary>
        public static DataTable GetPayment(DateTime pStartDate, DateTime pEndDate, long pCOAAutoID = -1, long pOwnerAutoID = -1, long pFlatAutoID = -1, int pEventType = -1, bool pNoMortgage = false, ChartOfAccountKind? pAccountType = null)
        {
            string _AccountWhere = "";
            string _FlatWhere = "";

            if (pCOAAutoID > -1)
                _AccountWhere = string.Format(" and flp_coa_auto_id = {0} ", pCOAAutoID);
            if (pOwnerAutoID > 0)
                _FlatWhere = string.Format(" and flat_own_auto_id = {0}", pOwnerAutoID);
            // As in GetIncome, a flat id replaces the owner condition instead of adding to it.
            if (pFlatAutoID > 0)
                _FlatWhere = string.Format(" and flp_flat_auto_id = {0}", pFlatAutoID);
            if (pEventType > 0)
                _FlatWhere += string.Format(" and flat_type = {0}", pEventType);
            if (pNoMortgage)
                _FlatWhere += " and flp_pay_auto_id > 0";
            if (pAccountType != null)
                _FlatWhere += string.Format(" and coa_kind = {0}", (int)pAccountType);

            string _SQL = string.Format(@"select flp_coa_auto_id, flp_bank_auto_id, ListingsBank.lst_coa_auto_id, sum(flp_amount) as total_amount, sum(flp_interest) as total_interest
                                from FlatPayment
								inner join ListingsBank on ListingsBank.lst_auto_id = FlatPayment.flp_bank_auto_id
                                left join Flat on Flat._auto_id = FlatPayment.flp_flat_auto_id
                                left join ChartOfAccount on ChartOfAccount._auto_id = FlatPayment.flp_coa_auto_id
                                where flp_bank_auto_id > -1 and flp_pay_auto_id > -1
                                and flp_date >= '{0}' and flp_date < '{1}'
                                {2}
                                {3}
                                group by flp_coa_auto_id, flp_bank_auto_id, ListingsBank.lst_coa_auto_id
                                ", pStartDate.ToString("yyyy/MM/dd"), pEndDate.AddDays(1).ToString("yyyy/MM/dd"), _AccountWhere, _FlatWhere);

            DataTable _Result = Common.DBController.Fill(_SQL);

            return _Result;
        }

        /// <summary>
        /// Sums debits and credits per account from journal lines whose header is enabled, has
        /// gl_posted = 0 and falls in the date range. Because those header conditions sit in the
        /// inner join, lines whose header fails them are dropped. The owner, flat and type filters
        /// act through the header's flat.
        /// </summary>
        public static DataTable GetGL(DateTime pStartDate, DateTime pEndDate, long pCOAAutoID = -1, long pOwnerAutoID = -1, long pFlatAutoID = -1, int pEventType = -1, ChartOfAccountKind? pAccountType = null)
        {
            string _AccountWhere = "";
            string _FlatWhere = "";

            if (pCOAAutoID > -1)
                _AccountWhere = string.Format(" and gd_coa_auto_id = {0} ", pCOAAutoID);
            if (pOwnerAutoID > 0)
                _FlatWhere = string.Format(" and flat_own_auto_id = {0}", pOwnerAutoID);
            if (pFlatAutoID > 0)
                _FlatWhere = string.Format(" and gl_flat_auto_id = {0}", pFlatAutoID);
            if (pEventType > 0)
                _FlatWhere += string.Format(" and flat_type = {0}", pEventType);
            if (pAccountType != null)
                _FlatWhere += string.Format(" and coa_kind = {0}", (int)pAccountType);

            // "where 1=1" lets the optional fragments, which begin with " and", follow it
            // directly.
            string _SQL = string.Format(@"select gd_coa_auto_id, sum(gd_dr) as total_dr, sum(gd_cr) as total_cr 
                                from GLDetails
                                inner join GLMaster
                                    on GLMaster._auto_id = GLDetails.gd_gl_auto_id 
                                    and GLMaster.gl_enabled = 1 
                                    and GLMaster.gl_posted = 0
                                    and GLMaster.gl_date >= '{0}' and GLMaster.gl_date < '{1}'
                                left join Flat on Flat._auto_id = GLMaster.gl_flat_auto_id
                                left join ChartOfAccount on ChartOfAccount._auto_id = GLDetails.gd_coa_auto_id
                                where 1=1
                                {2}
                                {3}
                                group by gd_coa_auto_id
                                ", pStartDate.ToString("yyyy/MM/dd"), pEndDate.AddDays(1).ToString("yyyy/MM/dd"), _AccountWhere, _FlatWhere);

            DataTable _Result = Common.DBController.Fill(_SQL);

            return _Result;
        }

        /// <summary>
        /// Returns ChartOfAccount rows with added kindname, dr and cr columns that hold each
        /// account's netted balance for the period. pWhere is inserted as is, so it must carry its
        /// own where keyword. The steps run in order: opening balance plus journal net for every
        /// row, then loan payments, then paid income. Each later step reads the dr and cr values
        /// the earlier one wrote.
        /// </summary>
        public static DataTable LoadCOABalance(DateTime pStartDate, DateTime pEndDate, bool pAllCOAMustExist = true, string pWhere = "", long pOwnerAutoID = -1, long pFlatAutoID = -1, int pEventType = -1)
        {
            string _SQL = string.Format("select * from ChartOfAccount {0} order by coa_code", pWhere);
            DataTable _Result = Common.DBController.Fill(_SQL);
            DataView _COAView = new DataView(_Result);
            // The view is sorted by _auto_id so Find can locate accounts by id; edits made through
            // it change the rows of _Result that are returned.
            _COAView.Sort = "_auto_id";

            // These columns start empty. The loop below fills dr and cr on every row, which the
            // later regions rely on because they convert those cells to decimal.
            _Result.Columns.Add("kindname");
            _Result.Columns.Add("dr", typeof(decimal));
            _Result.Columns.Add("cr", typeof(decimal));

            // Fetches journal sums for all accounts, limited only by owner, flat and type. Sorting
            // on gd_coa_auto_id lets Find return the single grouped row for each account.
            DataTable _GLTable = GetGL(pStartDate, pEndDate, -1, pOwnerAutoID, pFlatAutoID, pEventType, null);
            DataView _GLView = new DataView(_GLTable);
            _GLView.Sort = "gd_coa_auto_id";

            foreach (DataRow _COARow in _Result.Rows)
            {
                long _COAAutoID = Convert.ToInt64(_COARow["_auto_id"]);

                int _KindValue = Convert.ToInt32(_COARow["coa_kind"]);
                ChartOfAccountKind kind = (ChartOfAccountKind)_KindValue;

                decimal total_bal = Convert.ToDecimal(memdb.main.GetValue(_COARow, "coa_balance", 0));

                rental.COA _Balance = new rental.COA(kind, 0);

                // The stored balance goes to the normal side whatever its sign, then the journal
                // net is added by sign. For a Liability with coa_balance 1000 and journal DR 300,
                // CR 100: CR becomes 1000, the net +200 adds DR 200, and CalculateBalance leaves
                // CR 800.
                _Balance.AddAmountByKind(total_bal);

                // An account with no journal lines in the range is not found (-1) and keeps only
                // its opening balance.
                int _GLIndex = _GLView.Find(_COAAutoID);
                if (_GLIndex >= 0)
                {
                    decimal total_amount = Convert.ToDecimal(memdb.main.GetValue(_GLView[_GLIndex].Row, "total_dr", 0)) - Convert.ToDecimal(memdb.main.GetValue(_GLView[_GLIndex].Row, "total_cr", 0));
                    _Balance.AddAmount(total_amount);
                }

                _Balance.CalculateBalance();

                _COARow["kindname"] = kind.ToString();
                _COARow["dr"] = _Balance.DR;
                _COARow["cr"] = _Balance.CR;
            }

            #region mortgage
            DataTable _PaymentTable;
            // Payments are read with pNoMortgage false, so rows whose flp_pay_auto_id is 0 are
            // included too.
            _PaymentTable = GetPayment(pStartDate, pEndDate, -1, pOwnerAutoID, pFlatAutoID, pEventType, false);

            foreach (DataRow _PaymentRow in _PaymentTable.Rows)
            {
                long _COAAutoID = Convert.ToInt64(_PaymentRow["flp_coa_auto_id"]);
                long _BankCOAAutoID = Convert.ToInt64(_PaymentRow["lst_coa_auto_id"]);
                // Every payment posts its interest to the account id held in the coa_mortgage_int
                // setting, which is read again for each row.
                long accounts_payable = Common.GetSetting<long>("coa_mortgage_int", -1);
                decimal total_amount = Convert.ToDecimal(memdb.main.GetValue(_PaymentRow, "total_amount", 0));
                decimal total_interest = Convert.ToDecimal(memdb.main.GetValue(_PaymentRow, "total_interest", 0));

                // Find returns -1 for an id that is not among the loaded rows, for example one
                // excluded by pWhere.
                int _AccountIndex = _COAView.Find(_COAAutoID);
                int _BankIndex = _COAView.Find(_BankCOAAutoID);
                int _InterestIndex = _COAView.Find(accounts_payable);

                // When pAllCOAMustExist is set, a payment is skipped unless the loan account, the
                // bank account and the interest account are all present, which keeps the three
                // postings balanced.
                if (pAllCOAMustExist)
                {
                    if (_AccountIndex < 0 || _BankIndex < 0 || _InterestIndex < 0)
                        continue;
                }

                // Each posting rebuilds a COA from the row's current dr and cr (the constructor
                // nets them), adds the amount by sign, and nets again before writing back. For a
                // payment of 900 with 100 interest: the loan account gets DR 900, the interest
                // account DR 100, and the bank -1000, which is CR 1000.
                if (_AccountIndex >= 0)
                {
                    rental.COA _Balance = new COA((ChartOfAccountKind)Convert.ToInt32(_COAView[_AccountIndex]["coa_kind"]), Convert.ToDecimal(_COAView[_AccountIndex]["dr"]), Convert.ToDecimal(_COAView[_AccountIndex]["cr"]));

                    _Balance.AddAmount(total_amount);

                    _Balance.CalculateBalance();

                    _COAView[_AccountIndex]["dr"] = _Balance.DR;
                    _COAView[_AccountIndex]["cr"] = _Balance.CR;
                }

                if (_InterestIndex >= 0)
                {
                    rental.COA _Balance = new COA((ChartOfAccountKind)Convert.ToInt32(_COAView[_InterestIndex]["coa_kind"]), Convert.ToDecimal(_COAView[_InterestIndex]["dr"]), Convert.ToDecimal(_COAView[_InterestIndex]["cr"]));

                    _Balance.AddAmount(total_interest);

                    _Balance.CalculateBalance();

                    _COAView[_InterestIndex]["dr"] = _Balance.DR;
                    _COAView[_InterestIndex]["cr"] = _Balance.CR;
                }

                // When pAllCOAMustExist is false, each account that was found is still posted, so
                // the postings that remain can be one-sided.
                if (_BankIndex >= 0)
                {
                    rental.COA _Balance = new COA((ChartOfAccountKind)Convert.ToInt32(_COAView[_BankIndex]["coa_kind"]), Convert.ToDecimal(_COAView[_BankIndex]["dr"]), Convert.ToDecimal(_COAView[_BankIndex]["cr"]));

                    _Balance.AddAmount((total_amount + total_interest) * -1);

                    _Balance.CalculateBalance();

                    _COAView[_BankIndex]["dr"] = _Balance.DR;
                    _COAView[_BankIndex]["cr"] = _Balance.CR;
                }
            }
            #endregion

            #region other income
            DataTable _IncomeTable;
            // Only paid income is taken, because it carries the bank's account id needed for the
            // paired posting. Expenses without an invoice are not included here.
            _IncomeTable = GetIncome(pStartDate, pEndDate, -1, true, pOwnerAutoID, pFlatAutoID, pEventType);

            foreach (DataRow _IncomeRow in _IncomeTable.Rows)
            {
                long _COAAutoID = Convert.ToInt64(_IncomeRow["acc_coa_auto_id"]);
                long _BankCOAAutoID = Convert.ToInt64(_IncomeRow["lst_coa_auto_id"]);
                decimal total_amount = Convert.ToDecimal(memdb.main.GetValue(_IncomeRow, "total_amount", 0));

                int _AccountIndex = _COAView.Find(_COAAutoID);
                int _BankIndex = _COAView.Find(_BankCOAAutoID);

                // Same rule as for payments, but with two accounts: both the income account and
                // the bank account must be loaded.
                if (pAllCOAMustExist)
                {
                    if (_AccountIndex < 0 || _BankIndex < 0)
                        continue;
                }

                // Income is credited to its account and the same amount is debited to the bank.
                // For example, 500 received gives the account CR +500 and the bank DR +500 before
                // each is netted.
                if (_AccountIndex >= 0)
                {
                    rental.COA _Balance = new rental.COA((ChartOfAccountKind)Convert.ToInt32(_COAView[_AccountIndex]["coa_kind"]), Convert.ToDecimal(_COAView[_AccountIndex]["dr"]), Convert.ToDecimal(_COAView[_AccountIndex]["cr"]));

                    _Balance.AddAmount(total_amount * -1);

                    _Balance.CalculateBalance();

                    _COAView[_AccountIndex]["dr"] = _Balance.DR;
                    _COAView[_AccountIndex]["cr"] = _Balance.CR;
                }

                if (_BankIndex >= 0)
                {
                    rental.COA _Balance = new rental.COA((ChartOfAccountKind)Convert.ToInt32(_COAView[_BankIndex]["coa_kind"]), Convert.ToDecimal(_COAView[_BankIndex]["dr"]), Convert.ToDecimal(_COAView[_BankIndex]["cr"]));

                    _Balance.AddAmount(total_amount);

                    _Balance.CalculateBalance();

                    _COAView[_BankIndex]["dr"] = _Balance.DR;
                    _COAView[_BankIndex]["cr"] = _Balance.CR;
                }
            }
            #endregion

            // These are the rows of the first query, now carrying the netted dr and cr values and
            // still ordered by coa_code.
            return _Result;
        }

        /// <summary>
        /// Returns one signed total for an account (-1 means all) and a flat (_AutoID; -1 means
        /// all). The journal net is negated so credits count as positive, then paid FlatExpense
        /// amounts are added. For example, journal DR 100 and CR 400 give a net of -300, which
        /// becomes +300; adding 1200 of paid amounts gives 1500. pAccountGroup filters only the
        /// GetIncome part.
        /// </summary>
        public static decimal GetCOAIncome(long _COAOthers, DateTime _StartDate, DateTime _EndDate, long _AutoID, long pAccountGroup, ChartOfAccountKind? pAccountType = null)
        {
            decimal iTotalAmount = 0;

            decimal iTotalIncome = 0;
            decimal iTotalExpense = 0;

            System.Data.DataTable dt = GetGL(_StartDate, _EndDate, _COAOthers, -1, _AutoID, -1, pAccountType);
            System.Data.DataTable dt2 = GetIncome(_StartDate, _EndDate, _COAOthers, true, -1, _AutoID, -1, pAccountGroup, pAccountType);

            decimal journalNet;
            journalNet = 0;
            // Compute returns DBNull when the table has no rows. That case is skipped, so an empty
            // result counts as zero.
            object totalDebit = dt.Compute("sum(total_dr)", "");
            if (totalDebit != System.DBNull.Value)
            {
                journalNet += Convert.ToDecimal(totalDebit);
            }
            object totalCredit = dt.Compute("sum(total_cr)", "");
            if (totalCredit != System.DBNull.Value)
            {
                journalNet -= Convert.ToDecimal(totalCredit);
            }

            iTotalIncome = journalNet;
            object totalAmount = dt2.Compute("sum(total_amount)", "");
            if (totalAmount != System.DBNull.Value)
            {
                iTotalExpense = Convert.ToDecimal(totalAmount);
            }

            iTotalAmount = (iTotalIncome * -1) + iTotalExpense;

            return iTotalAmount;
        }

        /// <summary>
        /// Works like GetCOAIncome, but the journal net keeps its sign and payment amounts are
        /// added; interest sums are not included. For example, journal DR 200 and CR 50 give 150,
        /// and adding 800 of payments gives 950. pNoMortgage is passed to GetPayment.
        /// </summary>
        public static decimal GetCOAPayment(long _COAOthers, DateTime _StartDate, DateTime _EndDate, long _AutoID, bool pNoMortgage, ChartOfAccountKind? pAccountType = null)
        {
            decimal iTotalAmount = 0;

            decimal iTotalIncome = 0;
            decimal iTotalExpense = 0;

            System.Data.DataTable dt = GetGL(_StartDate, _EndDate, _COAOthers, -1, _AutoID, -1, pAccountType);
            System.Data.DataTable dt2 = GetPayment(_StartDate, _EndDate, _COAOthers, -1, _AutoID, -1, pNoMortgage, pAccountType);

            decimal journalNet;
            journalNet = 0;
            object totalDebit = dt.Compute("sum(total_dr)", "");
            if (totalDebit != System.DBNull.Value)
            {
                journalNet += Convert.ToDecimal(totalDebit);
            }
            object totalCredit = dt.Compute("sum(total_cr)", "");
            if (totalCredit != System.DBNull.Value)
            {
                journalNet -= Convert.ToDecimal(totalCredit);
            }

            iTotalIncome = journalNet;
            object totalAmount = dt2.Compute("sum(total_amount)", "");
            if (totalAmount != System.DBNull.Value)
            {
                iTotalExpense = Convert.ToDecimal(totalAmount);
            }

            iTotalAmount = iTotalIncome + iTotalExpense;

            return iTotalAmount;
        }
    }
}
