/*
 * Builds a pivot report of money moving through bank listings, with one row per bank and account
 * and one column per year/month; each cell shows outgoing invoice payments minus incoming flat
 * payments. LoadData reads the bank listings and runs two grouped queries per listing for the date
 * range. It collects the monthly totals in two dictionaries keyed by the listing row, then merges
 * them into a cloned table that both the pivot grid and the printed report read through
 * MainDataView. OnShowForm wires a search panel so that each search reruns LoadData with a new end
 * date, and PrintPreview reuses the caption and start date that the last LoadData stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace rental.Report.Account
{
    public partial class PivotBalanceReport : GridReport
    {
        public PivotBalanceReport()
        {
            InitializeComponent();
            // Pivot fields must be registered before LoadData hands data to the grid, so InitGrid
            // runs right after the designer setup.
            InitGrid();
        }

        /// <summary>
        /// Every LoadData call overwrites both dates; PrintPreview reads _StartDate to get the year
        /// it prints.
        /// </summary>
        private DateTime _StartDate = DateTime.Now.Date;
        private DateTime _EndDate = DateTime.Now.Date;

        /// <summary>
        /// Bank name and account form the pivot's row headers, the "yyyy/MM" key built in LoadData
        /// forms the column headers, and balance is the value in each cell; these names must match
        /// the columns LoadData puts in the table.
        /// </summary>
        public void InitGrid()
        {
            GetPivodFooterGrid().AddRow("lst_name", "銀行", 100, "", null);
            GetPivodFooterGrid().AddRow("lst_bank_account", "戶口", 200, "", null);
            GetPivodFooterGrid().AddColumn("month", "年/月", 130, "-", null);
            GetPivodFooterGrid().AddCalculate("balance", "金額", 100);
            UsePivotGrid();
        }

        #region Report

        public void LoadData(string pCaption, DateTime pStartDate, DateTime pEndDate, long pOwnerAutoID, long pFlatAutoID, EventType pEventType)
        {
            // _FilterA is appended to the outgoing query, which reaches Flat through FlatExpense,
            // and _FilterB to the incoming query, which reaches Flat through FlatPayment; both
            // begin with " and " because they follow an existing where clause.
            string _FilterA = "";
            string _FilterB = "";

            // A positive owner ID limits the rows to that owner's flats; zero or a negative ID
            // falls back to the flat type given by the event type.
            if (pOwnerAutoID > 0)
            {
                _FilterA += string.Format(" and flat_own_auto_id = {0}", pOwnerAutoID);
                _FilterB += string.Format(" and flat_own_auto_id = {0}", pOwnerAutoID);
            }
            else
            {
                _FilterA += string.Format(" and flat.flat_type = {0}", (int)pEventType);
                _FilterB += string.Format(" and flat.flat_type = {0}", (int)pEventType);
            }

            // The flat filter names a different column in each query, because each query joins
            // Flat through its own table. When neither ID is positive, the flat_type condition
            // appears in each filter twice.
            if (pFlatAutoID > 0)
            {
                _FilterA += string.Format(" and exp_flat_auto_id = {0}", pFlatAutoID);
                _FilterB += string.Format(" and flp_flat_auto_id = {0}", pFlatAutoID);
            }
            else
            {
                _FilterA += string.Format(" and flat.flat_type = {0}", (int)pEventType);
                _FilterB += string.Format(" and flat.flat_type = {0}", (int)pEventType);
            }

            _StartDate = pStartDate;
            _EndDate = pEndDate;
            // Line breaks are removed from the title, so the only \r\n left separates the title
            // from the date range, and PrintPreview splits on it. A caption "A\r\nB" becomes "A
            // B", a line break, then both dates as yyyy/MM/dd.
            GridViewCaption = string.Format("{0}\r\n{1} - {2}",
                                            pCaption.Replace("\r\n", " "),
                                            pStartDate.ToString("yyyy/MM/dd"),
                                            pEndDate.ToString("yyyy/MM/dd")
                                            );

            // Reads every listing of type 5 with its bank accounts and their chart-of-account
            // entries. Because of the left joins, a listing with several accounts gives several
            // rows sharing one _auto_id, and a listing with no account gives one row with null
            // account fields.
            string _SQL = string.Format(@"select Listings._auto_id, Listings.lst_name
                                                , ListingsBank.lst_bank_account, ListingsBank.lst_bank_remark, ListingsBank.lst_coa_auto_id, ListingsBank.lst_bank_balance
                                                , ChartOfAccount.coa_code, ChartOfAccount.coa_name, ChartOfAccount.coa_othername, ChartOfAccount.coa_kind
                                                from Listings
                                                left join ListingsBank on ListingsBank.lst_auto_id = Listings._auto_id
                                                left join ChartOfAccount on ChartOfAccount._auto_id = ListingsBank.lst_coa_auto_id
                                                where lst_type = {0}
                                                order by lst_name"
                                              , 5);
            DataTable _Table = Common.DBController.Fill(_SQL);
            _Table.Columns.Add("month", typeof(string));
            _Table.Columns.Add("kindname", typeof(string));
            _Table.Columns.Add("open", typeof(decimal));
            _Table.Columns.Add("dr", typeof(decimal));
            _Table.Columns.Add("cr", typeof(decimal));
            _Table.Columns.Add("balance", typeof(decimal));
            // balance is a computed column, so each row shows dr minus cr without it being
            // written; dr will hold outgoing totals and cr incoming ones.
            _Table.Columns["balance"].Expression = "(dr - cr)";

            #region 資料整理

            // Each dictionary maps a listing row to its totals keyed by "yyyy/MM"; _BankOut holds
            // invoice payments out of the bank and _BankIn holds flat payments into it.
            Dictionary<DataRow, Dictionary<string, decimal>> _BankIn = new Dictionary<DataRow, Dictionary<string, decimal>>();
            Dictionary<DataRow, Dictionary<string, decimal>> _BankOut = new Dictionary<DataRow, Dictionary<string, decimal>>(); ;

            foreach (DataRow _Row in _Table.Rows)
            {
                _BankIn[_Row] = new Dictionary<string, decimal>();
                _BankOut[_Row] = new Dictionary<string, decimal>();

                // The opening balance is copied to open, and dr and cr start at zero.
                decimal _OpenAmount = Convert.ToDecimal(memdb.main.GetValue(_Row, "lst_bank_balance", 0));
                _Row["month"] = "";
                _Row["open"] = _OpenAmount;
                _Row["dr"] = 0;
                _Row["cr"] = 0;

                if (!_Row.IsNull("coa_kind"))
                {
                    int _CoaKind = Convert.ToInt32(_Row["coa_kind"]);
                    // kindname is the name of the ChartOfAccountKind member for coa_kind, or empty
                    // when the row has no chart-of-account link.
                    _Row["kindname"] = ((ChartOfAccountKind)_CoaKind).ToString();
                }
                else
                {
                    _Row["kindname"] = "";
                }

                long _AutoID = Convert.ToInt64(memdb.main.GetValue(_Row, "_auto_id", -1));
                long _BankCoaAutoID = Convert.ToInt64(memdb.main.GetValue(_Row, "lst_coa_auto_id", -1));
                // Rows that fall back to -1 for either ID get empty dictionaries, so they never
                // reach the merged table.
                if (_BankCoaAutoID > -1 && _AutoID > -1)
                {
                    // Sums paid invoice amounts per calendar month for this listing's bank. The
                    // upper bound is the day after pEndDate with a strict less-than, so payments
                    // made at any time on the end date are counted.
                    string _Out_SQL = string.Format(@"select DATEPART(year, inv_paydate) as year, DATEPART(month, inv_paydate) as month, sum(inv_payamount) as total from Invoice
                                                        inner join FlatExpense on FlatExpense.exp_inv_auto_id = Invoice._auto_id
                                                        left join Flat on Flat._auto_id = FlatExpense.exp_flat_auto_id
                                                        where inv_bank_auto_id = {0}
                                                        and inv_paydate >= '{1}' and inv_paydate < '{2}'
                                                        {3}
                                                        group by DATEPART(year, inv_paydate),DATEPART(month, inv_paydate)"
                                                    , _AutoID
                                                    , pStartDate.ToString("yyyy/MM/dd")
                                                    , pEndDate.AddDays(1).ToString("yyyy/MM/dd")
                                                    , _FilterA
                                                    );
                    var _OutData = Common.DBController.Fill(_Out_SQL);
                    foreach (DataRow _OutRow in _OutData.Rows)
                    {
                        // The month is padded to two digits, so month 3 of year Y becomes "Y/03";
                        // the padding makes the keys sort in calendar order as strings.
                        string _Key = string.Format("{0}/{1:00}"
                                                , memdb.main.GetValue(_OutRow, "year", "")
                                                , memdb.main.GetValue(_OutRow, "month", "")
                                                );
                        // The query groups by year and month, so each key normally comes once;
                        // seeding zero first lets += work even when a key is new.
                        if (!_BankOut[_Row].ContainsKey(_Key))
                        {
                            _BankOut[_Row][_Key] = decimal.Zero;
                        }
                        _BankOut[_Row][_Key] += Convert.ToDecimal(memdb.main.GetValue(_OutRow, "total", 0));
                    }


                    // Applies the same monthly grouping to flat payments into this bank, limited
                    // to rows whose flp_pay_auto_id is zero or more and filtered by _FilterB.
                    string _In_SQL = string.Format(@"select DATEPART(year, flp_date) as year, DATEPART(month, flp_date) as month, sum(flp_amount) as total from FlatPayment
                                                        left join Flat on Flat._auto_id = FlatPayment.flp_flat_auto_id
                                                        where flp_bank_auto_id = {0}
                                                        and flp_pay_auto_id >= 0
                                                        and flp_date >= '{1}' and flp_date < '{2}'
                                                        {3}
                                                        group by DATEPART(year, flp_date),DATEPART(month, flp_date)"
                                                    , _AutoID
                                                    , pStartDate.ToString("yyyy/MM/dd")
                                                    , pEndDate.AddDays(1).ToString("yyyy/MM/dd")
                                                    , _FilterB
                                                    );
                    var _InData = Common.DBController.Fill(_In_SQL);
                    foreach (DataRow _InRow in _InData.Rows)
                    {
                        string _Key = string.Format("{0}/{1:00}"
                                                , memdb.main.GetValue(_InRow, "year", "")
                                                , memdb.main.GetValue(_InRow, "month", "")
                                                );
                        if (!_BankIn[_Row].ContainsKey(_Key))
                        {
                            _BankIn[_Row][_Key] = decimal.Zero;
                        }
                        _BankIn[_Row][_Key] += Convert.ToDecimal(memdb.main.GetValue(_InRow, "total", 0));
                    }
                }
            }

            // Clone copies only the schema, including the balance expression, so the merged table
            // starts empty. Sorting the view on _auto_id and month is what lets Find look rows up
            // by those two values.
            DataTable _NewDataTable = _Table.Clone();
            DataView _NewDataView = new DataView(_NewDataTable);
            _NewDataView.Sort = "_auto_id, month";
            _NewDataTable.Columns["month"].DefaultValue = "";
            _NewDataTable.Columns["dr"].DefaultValue = 0;
            _NewDataTable.Columns["cr"].DefaultValue = 0;

            // For each listing and month with outgoing money, a matching merged row gets the
            // amount added to dr; otherwise a copy of the listing row is added with that month and
            // amount. Matching uses _auto_id, so source rows that share a listing ID land in the
            // same merged row.
            var list = _BankOut.Where(_Item => _Item.Value.Count > 0);
            list.ToList().ForEach(_Item =>
            {
                long _AutoID = Convert.ToInt64(memdb.main.GetValue(_Item.Key, "_auto_id", -1));
                foreach (string _Key in _Item.Value.Keys)
                {
                    int idx = _NewDataView.Find(new object[] { _AutoID, _Key });
                    if (idx >= 0)
                    {
                        _NewDataView[idx]["dr"] = Convert.ToDecimal(_NewDataView[idx]["dr"]) + _Item.Value[_Key];
                    }
                    else
                    {
                        var _NewRow = _NewDataTable.Rows.Add(_Item.Key.ItemArray);
                        _NewRow["month"] = _Key;
                        _NewRow["dr"] = _Item.Value[_Key];
                        _NewRow["cr"] = 0;
                    }
                }
            });

            // The incoming pass runs second and adds to cr, so a month with money in both
            // directions ends as one row. For example, dr 500 from the first pass and cr 200 here
            // give a balance of 300.
            var list2 = _BankIn.Where(_Item => _Item.Value.Count > 0);
            list2.ToList().ForEach(_Item =>
            {
                long _AutoID = Convert.ToInt64(memdb.main.GetValue(_Item.Key, "_auto_id", -1));
                foreach (string _Key in _Item.Value.Keys)
                {
                    int idx = _NewDataView.Find(new object[] { _AutoID, _Key });
                    if (idx >= 0)
                    {
                        _NewDataView[idx]["cr"] = Convert.ToDecimal(_NewDataView[idx]["cr"]) + _Item.Value[_Key];
                    }
                    else
                    {
                        var _NewRow = _NewDataTable.Rows.Add(_Item.Key.ItemArray);
                        _NewRow["month"] = _Key;
                        _NewRow["dr"] = 0;
                        _NewRow["cr"] = _Item.Value[_Key];
                    }
                }
            });

            // Listings with no activity in the range have no rows here. The view is sorted by bank
            // name and month for both the grid and printing.
            MainDataView = new DataView(_NewDataTable);
            MainDataView.Sort = "lst_name, month";

            #endregion

            GetPivodFooterGrid().SetDataTable(MainDataView);
        }

        #endregion


        public static void OnShowForm(string pCaption)
        {
            PivotBalanceReport _Grid = new PivotBalanceReport();

            #region 日期區間
            // The first load covers twelve months from the system start date: a start on the first
            // of a month gives an end on the last day of the month before it, one year later.
            TrialBalanceReportSearch _Search = new TrialBalanceReportSearch();
            DateTime _SystemStartDate = Common.GetSystemStartDate().Date;
            _Search.Date = _SystemStartDate.AddYears(1).AddDays(-1);
            DateTime _EndDate = _Search.Date;

            _Grid.LoadData(pCaption + _Search.GetFilterTitle("{r}"), _SystemStartDate, _EndDate, _Search.GetOwnerAutoID(), _Search.GetFlatAutoID(), _Search.GetEventType());
            // Later searches keep the system start date and take only the end date and filters
            // from the search panel.
            _Search.OnSearch += (object sender, EventArgs e) => 
            {
                _Grid.LoadData(pCaption + _Search.GetFilterTitle("{r}"), _SystemStartDate, _Search.Date, _Search.GetOwnerAutoID(), _Search.GetFlatAutoID(), _Search.GetEventType());
                _Grid.FocusGrid();
            };
            #endregion

            GridReport.OnShowForm(pCaption, _Grid, _Search, false, false, false);
        }

        #region 列印.匯出

        public override void PrintPreview(bool pPreview)
        {
            // The year comes from the start date of the last LoadData call. A caption containing a
            // line break is split into title and subtitle; one without is printed whole with an
            // empty subtitle.
            string _Year = _StartDate.ToString("yyyy");

            string[] _ExplodeArray = GridViewCaption.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (_ExplodeArray.Length >= 2)
            {
                BSReport.PrintReport(_ExplodeArray[0], _ExplodeArray[1], _Year, MainDataView, pPreview);
            }
            else
            {
                BSReport.PrintReport(GridViewCaption, "", _Year, MainDataView, pPreview);
            }
        }

        public override void ExportExcel(string pSheetName = "", DevExpress.Export.ExportType pType = DevExpress.Export.ExportType.Default)
        {
            // Adds nothing to the base export; the sheet name and type are passed through
            // unchanged.
            base.ExportExcel(pSheetName, pType);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #endregion
    }
}
