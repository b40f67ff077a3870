/*
 * Edits the instalment schedule of one flat's mortgage, kept in FlatPayment rows tagged with
 * COAAutoID. LoadData reads those rows into a DataTable with a computed ispaid flag and a running
 * principal balance, and wraps it in _FilterView; the main grid, the year filter and every button
 * then work on that one table. Generate rebuilds only the unpaid rows from the principal still
 * owed, Edit opens a second grid on the paid rows, and Add/Cancel Paid mark instalments in date
 * order. Save deletes the flat's rows for that COA and inserts the table again. Callers should set
 * COAAutoID (or call LoadCOAAutoID) and Price before LoadData, because the query and the balances
 * use them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;

using DevExpress.Utils;

namespace rental.Master
{
    public partial class MortgageGenerateForm : Form
    {
        public MortgageGenerateForm()
        {            
            InitializeComponent();
            // PriceFormat has to be set before the columns below are added, because they take
            // their number format from it.
            PriceFormat = "n2";

            // -1 marks an id that has not been set; LoadCOAAutoID or the caller replaces it.
            COAAutoID = -1;
            COAInterestAutoID = -1;
            BankAutoID = -1;

            Common.SetApperance(aMainGridView, Font);
            // The field names match the columns that LoadData's query returns, plus the computed
            // ispaid column.
            Common.AddNewColumn(aMainGridView, "日期", "flp_date", 80, FormatType.DateTime, Common.DateFormat, DevExpress.Utils.HorzAlignment.Near, false, false);
            Common.AddNewColumn(aMainGridView, "金額", "flp_total", 120, FormatType.Numeric, PriceFormat, DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(aMainGridView, "本金", "flp_amount", 120, FormatType.Numeric, PriceFormat, DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(aMainGridView, "利息", "flp_interest", 120, FormatType.Numeric, PriceFormat, DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(aMainGridView, "本金餘額", "balance", 120, FormatType.Numeric, PriceFormat, DevExpress.Utils.HorzAlignment.Far, true, false);
            Common.AddNewColumn(aMainGridView, "已付款", "ispaid", 50, FormatType.None, "", DevExpress.Utils.HorzAlignment.Center, false, false);

            // Digit parses this combo's text with Convert.ToInt32, so every item must be an
            // integer string; index 0 selects "0".
            aDigit.Items.Add("0");
            aDigit.Items.Add("2");
            aDigit.SelectedIndex = 0;
        }

        //
        // COA AutoIDGet from settings
        //
        public void LoadCOAAutoID()
        {
            // -1 is used when a setting is missing. This must run before LoadData, because the
            // query and SaveData's delete both filter on COAAutoID.
            COAAutoID = Common.GetSetting<Int64>("coa_mortgage", (Int64)(-1));
            COAInterestAutoID = Common.GetSetting<Int64>("coa_mortgage_int", (Int64)(-1));
        }

        #region property
        
        public string PriceFormat { get; set; }

        public Int64 BankAutoID { get; set; }
        public Int64 COAAutoID { get; set; }
        public Int64 COAInterestAutoID { get; set; }
        public string Caption
        {
            get { return aCaption.Text; }
            set { aCaption.Text = value; }
        }
        public int Digit
        {
            // The combo is a DropDownList with only "0" and "2", so the parse succeeds as long as
            // an item is selected.
            get { return Convert.ToInt32(aDigit.Text); }
            set { aDigit.Text = value.ToString(); }
        }
        public DateTime Date
        {
            get { return aMortgageStartDate.Value; }
            set { aMortgageStartDate.Value = value; }
        }
        public decimal Price
        {
            get { return aMortgagePrice.GetValue(); }
            // Goes through the numberinput control, so a value read back comes from the control's
            // text and not from a stored decimal.
            set { aMortgagePrice.SetValue(value.ToString(), "n2"); }
        }
        public decimal Period
        {
            get { return aMortgagePeriod.GetValue(); }
            set { aMortgagePeriod.SetValue(value.ToString(), "n2"); }
        }
        public decimal Rate
        {
            get { return aMortgageInterest.GetValue() ; }
            // Rate is a percentage; aGenerate_Click divides it by 100 before passing it to
            // Mortgage.
            set { aMortgageInterest.SetValue(value.ToString(), "f2"); }
        }
        #endregion

        /// <summary>
        /// _FilterView.Table is the working table that all handlers change; the main grid shows
        /// this view, and the year combo sets its RowFilter.
        /// </summary>
        DataView _FilterView = null;
        /// <summary>
        /// While true, aYear_SelectedIndexChanged returns at once, so rebuilding the year list does
        /// not touch the filter.
        /// </summary>
        Boolean _Loading = false;
        Int64 _FlatAutoID = -1;
        /// <summary>
        /// Collects the _auto_id of each row whose payment aCancelPaid_Click reverted.
        /// </summary>
        List<Int64> _PaymentDeleteList = new List<Int64>();

        /// <summary>
        /// load data
        /// </summary>
        /// <param name="pFlatAutoID">flat auto id</param>
        public void LoadData(Int64 pFlatAutoID)
        {
            _FlatAutoID = pFlatAutoID;
            _Loading = true;

            // The 0.0000 literal creates a writable decimal balance column that is filled in
            // below. The ordering by flp_date matters, because the running balance is computed in
            // row order.
            string sql = $@"select FlatPayment.*, DATEPART(yyyy,flp_date) AS dateyear, 0.0000 as balance
                                        from FlatPayment 
                                        where flp_flat_auto_id = {pFlatAutoID}
                                        and flp_coa_auto_id = {COAAutoID}
                                        order by flp_date
                                        ";
            var _DataTable = Common.DBController.Fill(sql);
            
            // Computed column: a row counts as paid when flp_pay_auto_id > -1, so 0 (set by
            // aAddPaid_Click) is paid and -1 is unpaid. ispaid follows any change without further
            // code.
            _DataTable.Columns.Add("ispaid", typeof(Boolean));
            _DataTable.Columns["ispaid"].Expression = "flp_pay_auto_id > -1";

            _FilterView = new DataView(_DataTable);

            //refresh date
            aYear.Items.Clear();
            aYear.Items.Add("所有");
            List<int> _YearList = new List<int>();
            // For example, with Price 100,000 and instalment principals of 800 and 810, the
            // balance column reads 99,200 and then 98,390.
            decimal _Balance = Price;
            if (_DataTable.Rows.Count > 0)
            {
                // The start-date picker shows the first row's date, which aGenerate_Click later
                // uses as its default start.
                Date = Convert.ToDateTime(_DataTable.Rows[0]["flp_date"]);
                foreach (DataRow _Row in _DataTable.Rows)
                {
                    _Balance -= Convert.ToDecimal(_Row["flp_amount"]);
                    _Row["balance"] = _Balance;

                    int _rowyear = Convert.ToInt32(_Row["dateyear"]);
                    if (!_YearList.Contains(_rowyear))
                    {
                        _YearList.Add(_rowyear);
                        // The rows are sorted by date, so years are added in ascending order after
                        // the "all" entry at index 0.
                        aYear.Items.Add(_rowyear);
                    }
                }
            }
            // _Loading is still true, so the handler ignores this change; the new view has no
            // filter anyway.
            aYear.SelectedIndex = 0;
            
            aMainGrid.DataSource = _FilterView;

            _Loading = false;
        }

        //
        // load grid and show input form
        //
        public void ShowGridInput()
        {
            // total_refresh (principal + interest) is added only once because the same table is
            // reused on later calls, and adding the column twice would throw.
            if (!_FilterView.Table.Columns.Contains("total_refresh")) _FilterView.Table.Columns.Add("total_refresh", typeof(decimal), "flp_amount + flp_interest");
            // A second view over the same table that shows only paid rows. Edits go into the
            // shared DataRows, so the main grid sees them after the dialog closes.
            var _FilterView2 = new DataView(_FilterView.Table);
            _FilterView2.RowFilter = "flp_pay_auto_id > -1";

            DevExpress.XtraGrid.GridControl _Grid = new DevExpress.XtraGrid.GridControl();
            DevExpress.XtraGrid.Views.Grid.GridView _MainView = new DevExpress.XtraGrid.Views.Grid.GridView(_Grid);
            _Grid.MainView = _MainView;
            _Grid.TabIndex = 0;
            _Grid.TabStop = true;
            
            //clone _MainView from aMainGridView
            using (var _Stream = new MemoryStream())
            {
                // Copies the main view's layout into the new view through a stream; the position
                // is reset to 0 so the restore reads from the start.
                aMainGridView.SaveLayoutToStream(_Stream);
                _Stream.Position = 0;
                _MainView.RestoreLayoutFromStream(_Stream);
            }
            Common.SetApperance(_MainView, Font);
            _MainView.OptionsBehavior.Editable = true;
            _MainView.OptionsNavigation.EnterMoveNextColumn = true;
            _MainView.OptionsCustomization.AllowFilter = false;
            _MainView.OptionsCustomization.AllowSort = false;
            _MainView.OptionsMenu.EnableColumnMenu = false;
            _MainView.OptionsMenu.EnableFooterMenu = false;
            _MainView.OptionsMenu.EnableGroupPanelMenu = false;
            _MainView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;

            // One calculator editor, with its drop-down button hidden, is shared by the principal
            // and interest columns.
            var _PriceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            _PriceEdit.Buttons[0].Visible = false;

            Common.AddNewColumn(_MainView, "日期", "flp_date", 80, FormatType.DateTime, Common.DateFormat, DevExpress.Utils.HorzAlignment.Near, false, false);
            Common.AddNewColumn(_MainView, "金額", "total_refresh", 120, FormatType.Numeric, PriceFormat, DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_MainView, "本金", "flp_amount", 120, FormatType.Numeric, PriceFormat, DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_MainView, "利息", "flp_interest", 120, FormatType.Numeric, PriceFormat, DevExpress.Utils.HorzAlignment.Far, false, false);
            Common.AddNewColumn(_MainView, "已付款", "ispaid", 50, FormatType.None, "", DevExpress.Utils.HorzAlignment.Center, false, false);

            // Only principal and interest can take focus or be edited; with EnterMoveNextColumn,
            // Enter moves between those two.
            _MainView.Columns["flp_date"].OptionsColumn.AllowEdit = false;
            _MainView.Columns["total_refresh"].OptionsColumn.AllowEdit = false;
            _MainView.Columns["ispaid"].OptionsColumn.AllowEdit = false;
            _MainView.Columns["flp_date"].OptionsColumn.AllowFocus = false;
            _MainView.Columns["total_refresh"].OptionsColumn.AllowFocus = false;
            _MainView.Columns["ispaid"].OptionsColumn.AllowFocus = false;

            _MainView.Columns["flp_amount"].OptionsColumn.AllowEdit = true;
            _MainView.Columns["flp_interest"].OptionsColumn.AllowEdit = true;
            _MainView.Columns["flp_amount"].ColumnEdit = _PriceEdit;
            _MainView.Columns["flp_interest"].ColumnEdit = _PriceEdit;


            // The edit is committed first so that the total_refresh expression recalculates, and
            // then the total is copied into flp_total, which the main grid shows and SaveData
            // stores.
            _MainView.CellValueChanged += (sender, e) =>
            {
                _MainView.CloseEditor();
                _MainView.UpdateCurrentRow();

                var _Row = _MainView.GetDataRow(e.RowHandle);
                if (_Row != null)
                {
                    _Row["flp_total"] = _Row["total_refresh"];
                }
            };

            _Grid.DataSource = _FilterView2;
            _Grid.Size = new System.Drawing.Size(780, 480);

            using (memdb.controls.editform _ListForm = new memdb.controls.editform())
            {
                _ListForm.Text = "修改按揭金額";

                // The dialog has only a close button, so its result is not used; the edits are
                // already in the rows.
                _ListForm.AddButton("關閉", "cancel", Keys.F12, true, (sender, e) => { _ListForm.Close(); });
                _ListForm.ButtonPanelDockStyle = DockStyle.Top;
                _ListForm.RefreshButton();

                _ListForm.AddContent(_Grid, true);
                // Focus is set once the form is shown, so typing starts in the principal column.
                _ListForm.Shown += (sender, e) =>
                {
                    _Grid.Focus();
                    _Grid.FocusedView = _MainView;
                    var _Focus = _MainView.Focus();
                    if (_Focus)
                    {
                        _MainView.FocusedColumn = _MainView.Columns["flp_amount"];
                    }
                };

                if (_ListForm.ShowDialog() == DialogResult.OK)
                {
                }

                // Commits an edit still open when the dialog closed; after that,
                // RefreshPriceBalance recomputes balances from the edited principals.
                _MainView.CloseEditor();
                _MainView.UpdateCurrentRow();

                RefreshPriceBalance();
            }
            
        }

        /// <summary>
        /// refresh year list and balance column in grid
        /// </summary>
        private void RefreshPriceBalance()
        {
            //refresh date
            _Loading = true;
            // Repeats LoadData's balance and year pass on the existing table, for use after rows
            // were edited or merged.
            aYear.Items.Clear();
            aYear.Items.Add("所有");
            List<int> _YearList = new List<int>();
            decimal _Balance = Price;
            if (_FilterView != null)
            {
                var _DataTable = _FilterView.Table;
                if (_DataTable.Rows.Count > 0)
                {
                    Date = Convert.ToDateTime(_DataTable.Rows[0]["flp_date"]);
                    foreach (DataRow _Row in _DataTable.Rows)
                    {
                        // The balance follows the table's row order, not a date sort, so rows have
                        // to stay in date order in the table.
                        _Balance -= Convert.ToDecimal(_Row["flp_amount"]);
                        _Row["balance"] = _Balance;

                        // Rows added after loading, such as those merged by aGenerate_Click, may
                        // have no dateyear from the query, so the year is taken from flp_date.
                        if (_Row.IsNull("dateyear"))
                        {
                            _Row["dateyear"] = Convert.ToDateTime(_Row["flp_date"]).Year;
                        }

                        int _rowyear = Convert.ToInt32(_Row["dateyear"]);
                        if (!_YearList.Contains(_rowyear))
                        {
                            _YearList.Add(_rowyear);
                            aYear.Items.Add(_rowyear);
                        }
                    }
                }
            }
            // _Loading is cleared before the index is set, unlike in LoadData, so the handler runs
            // and clears any year filter to show all rows.
            _Loading = false;
            aYear.SelectedIndex = 0;
        }

        /// <summary>
        /// regenerate unpaid rows after price or rate is changed
        /// </summary>
        private void aGenerate_Click(object sender, EventArgs e)
        {            
            // Read from the inputs; _Period and _Price are then reduced by what has already been
            // paid.
            double _Price = Convert.ToDouble(Price);
            double _Period = Convert.ToDouble(Period);
            double _Rate = Convert.ToDouble(Rate);
            DateTime _Date = Date;
            
            // Holds off grid refreshes while rows are removed and merged, up to EndDataUpdate
            // below.
            aMainGridView.BeginDataUpdate();

            //keep paid row
            if (_FilterView != null)
            {
                var _DataTable = _FilterView.Table;

                DataView _DataView = new DataView(_DataTable);
                _DataView.Sort = "flp_date desc";
                _DataView.RowFilter = "flp_pay_auto_id > -1";
                if (_DataView.Count > 0)
                {
                    // The principal still owed is Price minus the principal of the paid rows,
                    // taken from the current Price. With Price 1,000,000 and 12 paid instalments whose
                    // principal sums to 40,000, the unpaid part is rebuilt from 960,000 over
                    // Period − 12 instalments.
                    _Price = Convert.ToDouble(Price - Convert.ToDecimal(_DataTable.Compute("Sum(flp_amount)", "flp_pay_auto_id > -1")));
                }
                // For example, 240 instalments with 12 paid leaves 228 to generate; with no paid
                // rows the full period and Price are used.
                _Period = _Period - _DataView.Count;

                //delete unpaid row
                List<DataRow> _DeleteRowList = new List<DataRow>();
                // The view is still sorted by date descending, so the last row visited is the
                // earliest unpaid instalment, and the rebuild starts from its date. With no unpaid
                // rows, _Date stays at the picker's date.
                _DataView.RowFilter = "flp_pay_auto_id <= -1";
                foreach (DataRowView _rw in _DataView)
                {
                    _DeleteRowList.Add(_rw.Row);
                    _Date = Convert.ToDateTime(_rw["flp_date"]);
                }
                // Rows are removed after the loop, because removing them during the loop would
                // change the view that is being enumerated.
                _DeleteRowList.ForEach(_Row => { _DataTable.Rows.Remove(_Row); });


                //add row if _Period > 0
                if (_Period > 0)
                {
                    // Rate 2.5 becomes 0.025. Digit comes from the combo and is passed as
                    // Mortgage's last argument.
                    Mortgage _Mortgage = new Mortgage(_Rate / 100, _Period, _Price, Digit);
                    var _MortgageTable = _Mortgage.GenerateMortgageDataTable(_FlatAutoID, _Date);

                    //add row into
                    _DataTable.Merge(_MortgageTable);

                    // When _Period is 0 or less, the unpaid rows are only deleted and this refresh
                    // is skipped.
                    RefreshPriceBalance();
                }
            }

            aMainGridView.EndDataUpdate();
        }

        private void aClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form; nothing is written, so changes made in
            // the table are dropped.
            this.DialogResult = DialogResult.Cancel;
        }

        private void aSave_Click(object sender, EventArgs e)
        {
            // Saves only when the prompt returns OK; the form closes with OK only if SaveData
            // reports success.
            if (Common.ShowMessage("是否確定儲存按揭？", IxraFen.General.Message.MessageType.YesNo) == DialogResult.OK)
            {                
                if (SaveData())
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        bool SaveData()
        {
            bool _Result = false;
            if (_FilterView != null)
            {
                var _DataTable = _FilterView.Table;

                // Removes every stored row for this flat and COA; the whole table is then written
                // again, including rows hidden by the year filter, since the new view below has no
                // filter.
                string sql = $@"delete from FlatPayment 
                                        where flp_flat_auto_id = {_FlatAutoID}
                                        and flp_coa_auto_id = {COAAutoID}
                                        ";
                _Result = Common.DBController.ExecuteQuery(sql);
                if (_Result)
                {
                    DataView _DataView = new DataView(_DataTable);
                    _DataView.Sort = "flp_date";
                    foreach (DataRowView _dr in _DataView)
                    {
                        // flp_pay_auto_id is stored as it stands, so the paid marks set by the
                        // Add/Cancel buttons are saved. A failed insert sets _Result to false, but
                        // the loop continues with the remaining rows.
                        bool _i = Mortgage.InsertMortgage(_FlatAutoID, COAAutoID, BankAutoID,
                            Convert.ToInt64(_dr["flp_pay_auto_id"]),
                            Convert.ToDateTime(_dr["flp_date"]),
                            Convert.ToDecimal(_dr["flp_amount"]),
                            Convert.ToDecimal(_dr["flp_interest"]),
                            Convert.ToDecimal(_dr["flp_total"])
                            );                        
                        if (!_i) _Result = false;
                    }

                    // Stores the current Rate on the flat's mortgage; the outcome of this query is
                    // not checked, so it does not change _Result.
                    Common.DBController.ExecuteQuery($"update FlatMortgage set mor_interest = {Rate} where mor_flat_auto_id = {_FlatAutoID}");
                }
            }

            return _Result;
        }

        private void aYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            if (_FilterView == null) return;

            if (aYear.SelectedIndex > 0)
            {                
                // Filters the shared view on the dateyear column, which LoadData and
                // RefreshPriceBalance fill; index 0 is "all" and clears the filter.
                _FilterView.RowFilter = "dateyear = " + aYear.Text;
            }
            else
            {
                _FilterView.RowFilter = "";
            }
        }

        private void aCancelPaid_Click(object sender, EventArgs e)
        {
            //cancel paid 
            var _DataTable = _FilterView.Table;
            DataView _DataView = new DataView(_DataTable);
            // Sorting by date descending puts the latest paid instalment first, so payments are
            // undone from the last one backwards; with no paid rows nothing happens.
            _DataView.Sort = "flp_date desc";
            _DataView.RowFilter = "flp_pay_auto_id > -1";
            if (_DataView.Count > 0)
            {
                var _Row = _DataView[0].Row;
                if (_Row != null)
                {
                    Int64 _flp_pay_auto_id = Convert.ToInt64(memdb.main.GetValue(_Row, "flp_pay_auto_id", -1));
                    if (_flp_pay_auto_id > -1)
                    {
                        _PaymentDeleteList.Add(Convert.ToInt64(_Row["_auto_id"]));
                        aMainGridView.BeginDataUpdate();
                        // -1 makes the row unpaid again, and its ispaid flag changes with it.
                        _Row["flp_pay_auto_id"] = -1;                        
                        aMainGridView.EndDataUpdate();
                    }
                }
            }
        }

        private void aAddPaid_Click(object sender, EventArgs e)
        {
            //paid
            var _DataTable = _FilterView.Table;
            DataView _DataView = new DataView(_DataTable);
            _DataView.Sort = "flp_date";
            // Sorting ascending on the unpaid rows picks the earliest unpaid instalment, so
            // payments are marked in date order.
            _DataView.RowFilter = "flp_pay_auto_id <= -1";
            if (_DataView.Count > 0)
            {
                var _Row = _DataView[0].Row;
                if (_Row != null)
                {
                    aMainGridView.BeginDataUpdate();
                    // 0 is enough to count as paid, since the ispaid expression only needs a value
                    // > -1.
                    _Row["flp_pay_auto_id"] = 0;
                    aMainGridView.EndDataUpdate();
                }
            }
        }

        private void aEdit_Click(object sender, EventArgs e)
        {
            // Opens the editor for the paid rows' principal and interest; balances are refreshed
            // when it closes.
            ShowGridInput();
        }
    }
}
