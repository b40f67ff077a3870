using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace rental.Master
{
    /// <summary>
    /// 繳款 / 應收 / 合約列表的搜尋：物業（大廈、樓層、座、單位、編號、合約）或車位（車牌、車主），
    /// 年份月份或日期範圍，及收據編號。
    /// </summary>
    public partial class InvoiceSearchPanel : UserControl
    {
        public class DateRangeInfo
        {
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
        }

        private bool _Loading = false;
        /// <summary>
        /// The empty handler lets OnSearch be raised without a null check.
        /// </summary>
        public event EventHandler OnSearch = delegate { };

        public InvoiceSearchPanel()
        {
            InitializeComponent();
            // Filling and presetting the combos raises SelectedIndexChanged; _Loading stops each
            // of those changes from triggering a search.
            _Loading = true;
            FlatCarSearchPanel.LoadArea(aArea);
            LoadDate();
            _Loading = false;
        }

        #region "Load"
        private void LoadDate()
        {
            DateTime lNow = Common.DBController.GetSystemDateTime().Date;
            int lPastYear = 5;
            int lForecastYear = 3;
            Int32.TryParse(Common.GetSetting("passyears", "5"), out lPastYear);
            Int32.TryParse(Common.GetSetting("forecastyears", "3"), out lForecastYear);

            aYear.Items.Clear();
            // With the default settings of 5 past and 3 forecast years, the list runs from five
            // years before the current year to three years after it, nine entries in all.
            for (int i = lNow.Year - lPastYear; i <= lNow.Year + lForecastYear; i++)
            {
                aYear.Items.Add(i.ToString());
            }
            aMonth.Items.Clear();
            for (int i = 1; i <= 12; i++)
            {
                aMonth.Items.Add(i.ToString());
            }
            aYear.Text = lNow.Year.ToString();
            aMonth.Text = lNow.Month.ToString();
            aStartDate.Value = new DateTime(lNow.Year, lNow.Month, 1);
            aEndDate.Value = lNow;
        }

        public void LoadOwner(EventType pType)
        {
            // Binding the data source changes the owner selection, so the automatic search is held
            // off until the list is ready.
            _Loading = true;
            IxraFen.Database.CommandInfo lCommand = new IxraFen.Database.CommandInfo("select _auto_id, own_name from [Owner] where own_enabled=1 and own_type=@0 order by own_name", IxraFen.Database.CommandType.DataTable);
            lCommand.AddParameter("@0", DbType.Int32, (int)pType);
            Common.DBController.Execute(lCommand);
            DataTable lDt = lCommand.ResultDataTable;
            DataRow lAll = lDt.NewRow();
            // The -1 row stands for every owner. GetComboID also falls back to -1, and the
            // criteria skip the owner filter on that value.
            lAll["_auto_id"] = -1;
            lAll["own_name"] = "所有";
            lDt.Rows.InsertAt(lAll, 0);
            aOwner3.DataSource = lDt;
            aOwner3.ValueMember = "_auto_id";
            aOwner3.DisplayMember = "own_name";
            _Loading = false;
        }

        /// <summary>
        /// Cars are searched by plate and owner instead of the property fields.
        /// </summary>
        public void ShowCarGroup()
        {
            aFlatGroup.Visible = false;
            aCarGroup.Visible = true;
        }

        public void HideReceiptCode()
        {
            aReceiptPanel.Visible = false;
        }
        #endregion

        #region "Values"
        public long AreaAutoID { get { return Common.GetComboID(aArea, -1); } }
        public string Floor { get { return aFloor.Text; } }
        public string Block { get { return aBlock.Text; } }
        public string Number { get { return aNumber.Text; } }
        public string Code { get { return aCode.Text; } }
        public string Contract { get { return aContract.Text; } }
        public string Code3 { get { return aCode3.Text; } }
        public long OwnerAutoID3 { get { return Common.GetComboID(aOwner3, -1); } }
        /// <summary>
        /// When the receipt panel is hidden, an empty code is returned so no receipt filter
        /// applies.
        /// </summary>
        public string ReceiptCode { get { return aReceiptPanel.Visible ? aReceiptCode.Text : ""; } }
        public int Year { get { return Convert.ToInt32(aYear.Text); } }
        public int Month { get { return Convert.ToInt32(aMonth.Text); } }
        public bool IsUseDateRange { get { return aUseDateRange.Checked; } }

        public DateRangeInfo DateRange
        {
            // Only the day part of each picker is kept, and both days are inclusive here.
            get { return new DateRangeInfo() { StartDate = aStartDate.Value.Date, EndDate = aEndDate.Value.Date }; }
        }

        /// <summary>
        /// The searched period as [pStartDate, pEndDate): the chosen month, or the date range
        /// with its end day included.
        /// </summary>
        public void GetDateRange(out DateTime pStartDate, out DateTime pEndDate)
        {
            // The month bounds are always computed, so Year and Month must parse even when a date
            // range is used. For December, AddMonths(1) gives January 1 of the next year.
            pStartDate = new DateTime(Year, Month, 1);
            pEndDate = pStartDate.AddMonths(1);
            if (IsUseDateRange)
            {
                pStartDate = DateRange.StartDate;
                // The end day is included by moving the exclusive bound one day later.
                pEndDate = DateRange.EndDate.AddDays(1);
            }
        }

        /// <summary>
        /// Conditions on the Flat table for the unit fields of pType, their values added to
        /// pCommand; codes match from the start.
        /// </summary>
        public List<string> GetFlatCriteria(EventType pType, IxraFen.Database.CommandInfo pCommand)
        {
            List<string> lList = new List<string>();
            if (pType == EventType.Car)
            {
                // Both branches use the @fcode parameter, but only one branch runs per call, so
                // the name is never added twice.
                if (!string.IsNullOrEmpty(Code3)) { lList.Add(" Flat.flat_code like @fcode "); pCommand.AddParameter("@fcode", DbType.String, Code3 + "%"); }
                if (OwnerAutoID3 != -1) { lList.Add(" Flat.flat_own_auto_id = @fown "); pCommand.AddParameter("@fown", DbType.Int64, OwnerAutoID3); }
            }
            else
            {
                if (AreaAutoID != -1) { lList.Add(" Flat.flat_blg_auto_id = @fblg "); pCommand.AddParameter("@fblg", DbType.Int64, AreaAutoID); }
                if (!string.IsNullOrEmpty(Floor)) { lList.Add(" Flat.flat_floor = @ffloor "); pCommand.AddParameter("@ffloor", DbType.String, Floor); }
                if (!string.IsNullOrEmpty(Block)) { lList.Add(" Flat.flat_block = @fblock "); pCommand.AddParameter("@fblock", DbType.String, Block); }
                if (!string.IsNullOrEmpty(Number)) { lList.Add(" Flat.flat_number = @fnumber "); pCommand.AddParameter("@fnumber", DbType.String, Number); }
                if (!string.IsNullOrEmpty(Code)) { lList.Add(" Flat.flat_code like @fcode "); pCommand.AddParameter("@fcode", DbType.String, Code + "%"); }
                if (!string.IsNullOrEmpty(Contract)) { lList.Add(" Flat.flat_contract like @fcontract "); pCommand.AddParameter("@fcontract", DbType.String, Contract + "%"); }
            }
            return lList;
        }
        #endregion

        #region "Events"
        private void aSearch_Click(object sender, EventArgs e)
        {
            OnSearch(this, new EventArgs());
        }

        private void aCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            // Choosing another value in any combo runs the search at once.
            aSearch.PerformClick();
        }

        private void aText_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in any search text box runs the search.
            if (e.KeyCode == Keys.Return) aSearch.PerformClick();
        }
        #endregion
    }
}
