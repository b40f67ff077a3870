/*
 * A search bar whose filter rows appear on demand. The code row is always there, and callers add
 * the flat, status, year/month, expiry or date range rows through the Show and Hide methods. These
 * methods record the rows in _ShownPanels and call RefreshLayout to stack them and size the
 * control. Pressing Enter in a text box, or picking a value in a combo while not loading, clicks
 * the search button, which raises OnSearch and then clears the code. Handlers read the filters
 * back through the properties.
 */
using DevExpress.XtraEditors.Controls;
using memdb;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace rental.Master
{
    public partial class FlatCarSearchPanel : UserControl
    {
        /// <summary>
        /// True while a loader fills a combo; the SelectedIndexChanged handlers return early while
        /// it is set, so filling a list does not fire a search.
        /// </summary>
        bool _Loading = false;
        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check even when no
        /// handler is attached.
        /// </summary>
        public event EventHandler OnSearch = delegate { };

        public FlatCarSearchPanel()
        {
            InitializeComponent();

            LoadDate();
            LoadDoneStatus();
            // Shrinks the control to the code row only; RefreshLayout recomputes the height once
            // rows are shown.
            this.Height = 40;
        }

        /// <summary>
        /// 物業搜尋 (EventType.Flat): the unit rows (大廈、樓層、座、單位 / 合約、狀態) show under the
        /// code; the owner shows only after ShowOwnerPanel.
        /// </summary>
        public FlatCarSearchPanel(EventType pType) : this()
        {
            _Type = pType;
            // Other types keep the car captions and the visible owner combo, and get no extra
            // rows.
            if (pType != EventType.Flat) return;
            label2.Text = "編號:";
            aOwnerCaption.Text = "業主:";
            aOwner.Visible = false;
            aOwnerCaption.Visible = false;
            LoadArea();
            LoadStatus();
            LoadDays();
            // With both rows in _ShownPanels, RefreshLayout places them at tops 36 and 74 and sets
            // the height to 118.
            _ShownPanels.Add(aFlatPanel);
            _ShownPanels.Add(aStatusPanel);
            RefreshLayout();
        }

        /// <summary>
        /// Stays Car for the parameterless constructor; ShowDatePanel reads it to pick which date
        /// row to add.
        /// </summary>
        private EventType _Type = EventType.Car;
        /// <summary>
        /// Only membership matters here, not the order rows were added, because RefreshLayout walks
        /// its own fixed list.
        /// </summary>
        private List<Panel> _ShownPanels = new List<Panel>();

        /// <summary>
        /// Stacks the shown rows under the code row, in a fixed order, and fits the height to
        /// them.
        /// </summary>
        private void RefreshLayout()
        {
            int lTop = 36;
            foreach (Panel lPanel in new Panel[] { aFlatPanel, aStatusPanel, aDatePanel, aExpiryPanel, aDateRangePanel })
            {
                lPanel.Visible = _ShownPanels.Contains(lPanel);
                if (!lPanel.Visible) continue;
                // Each shown row takes the next 38 pixel slot; flat, status and expiry rows get
                // tops 36, 74 and 112, and the height becomes 156.
                lPanel.Top = lTop;
                lTop += 38;
            }
            this.Height = lTop + 6;
        }

        private void LoadArea()
        {
            _Loading = true;
            LoadArea(aArea);
            _Loading = false;
        }

        /// <summary>
        /// The enabled buildings, after an "所有" row with id -1.
        /// </summary>
        internal static void LoadArea(ComboBox pArea)
        {
            DataTable lDt = Common.DBController.Fill("select _auto_id, blg_name from [Building] where blg_enabled=1 order by blg_name");
            DataRow lNewRW = lDt.NewRow();
            // The -1 id matches the -1 fallback that AreaAutoID passes to Common.GetComboID.
            lNewRW["_auto_id"] = -1;
            lNewRW["blg_name"] = "所有";
            lDt.Rows.InsertAt(lNewRW, 0);
            pArea.DataSource = lDt;
            pArea.ValueMember = "_auto_id";
            pArea.DisplayMember = "blg_name";
        }

        private void LoadStatus()
        {
            _Loading = true;
            aStatus.Items.Clear();
            aStatus.Items.AddRange(new object[] { "所有", "已租", "未租", "停租" });
            // Status returns the chosen text, so callers compare against these strings; index 0
            // preselects 所有.
            aStatus.SelectedIndex = 0;
            _Loading = false;
        }

        /// <summary>
        /// Positive values are days, negative ones months (FlatEdit.OnShowExpiryReport).
        /// </summary>
        private void LoadDays()
        {
            _Loading = true;
            aDays.Items.Clear();
            aDays.AddValue(7, "7日內");
            aDays.AddValue(14, "14日內");
            aDays.AddValue(30, "30日內");
            aDays.AddValue(-1, "1個月內");
            aDays.AddValue(-2, "2個月內");
            aDays.AddValue(-3, "3個月內");
            aDays.AddValue(-6, "6個月內");
            aDays.AddValue(-12, "12個月內");
            aDays.RefreshDataSource();
            // Preselects 30 days, the same value Days passes as its fallback.
            aDays.SelectedValue = 30;
            _Loading = false;
        }

        public void ShowOwnerPanel()
        {
            // Only toggles visibility; the owner combo sits in the code row, so the height does
            // not change.
            aOwner.Visible = true;
            aOwnerCaption.Visible = true;
        }

        /// <summary>
        /// Hides the contract / status row.
        /// </summary>
        public void HideBottomPanel()
        {
            _ShownPanels.Remove(aStatusPanel);
            RefreshLayout();
        }

        private void LoadDoneStatus()
        {
            _Loading = true;
            aDone.Items.Clear();
            aDone.AddValue(0, "未完成");
            aDone.AddValue(1, "已完成");
            aDone.AddValue(-1, "所有");
            // No item is selected here; DoneStatus passes -1, the value of 所有, as its fallback.
            aDone.RefreshDataSource();
            _Loading = false;
        }

        private void LoadDate()
        {
            // Takes today from Common.DBController rather than the local DateTime.Now.
            DateTime lNow = Common.DBController.GetSystemDateTime().Date;

            int lStart = lNow.Year;
            int lPastYear = 5;
            int lForecastYear = 3;
            string lpy = Common.GetSetting("passyears", "5");
            string lfy = Common.GetSetting("forecastyears", "3");

            // A setting that is not an integer leaves 0, not the defaults above, since TryParse
            // writes 0 when it fails.
            Int32.TryParse(lpy, out lPastYear);
            Int32.TryParse(lfy, out lForecastYear);

            lStart -= lPastYear;

            aYear.Items.Clear();

            // With 5 past and 3 forecast years and current year Y, this adds nine entries, from
            // Y-5 to Y+3.
            for (int i = lStart; i < lStart + (lPastYear + 1 + lForecastYear); i++)
            {
                aYear.Items.Add(i.ToString());
            }

            aMonth.Items.Clear();
            for (int i = 1; i <= 12; i++)
            {
                aMonth.Items.Add(i.ToString());
            }

            // Setting the text picks the current year and month from the lists just built.
            aYear.Text = lNow.Year.ToString();
            aMonth.Text = lNow.Month.ToString();
        }

        /// <summary>
        /// Cars get the year / month row, flats the expiry date and period row.
        /// </summary>
        public void ShowDatePanel()
        {
            _ShownPanels.Add(_Type == EventType.Flat ? aExpiryPanel : aDatePanel);
            RefreshLayout();
        }

        public void ShowDateRangePanel()
        {
            _ShownPanels.Add(aDateRangePanel);
            RefreshLayout();
        }

        public void LoadOwner(EventType pType)
        {
            _Loading = true;
            // Owners are filtered by the numeric value of pType; the -1 所有 row added next matches
            // the -1 fallback of OwnerAutoID.
            DataTable lDt = Common.DBController.Fill(String.Format("select * from [Owner] where own_enabled=1 and own_type={0} order by own_name", (int)pType));
            DataRow lNewRW = lDt.NewRow();
            lNewRW["_auto_id"] = -1;
            lNewRW["own_name"] = "所有";
            lDt.Rows.InsertAt(lNewRW, 0);
            aOwner.DataSource = lDt;
            aOwner.ValueMember = "_auto_id";
            aOwner.DisplayMember = "own_name";
            _Loading = false;
        }

        public void ClearData()
        {
            this.Code = "";
        }

        public Int64 OwnerAutoID
        {
            get { return Common.GetComboID(aOwner, -1); }
            set { aOwner.SelectedValue = value; }
        }

        public string Code
        {
            get { return aCode.Text; }
            set { aCode.Text = value; }
        }

        public int Year
        {
            // Convert.ToInt32 throws on empty or non-numeric text, so a year must be selected
            // before this is read.
            get { return Convert.ToInt32(aYear.Text); }
            set { aYear.Text = value.ToString(); }
        }
        public int Month
        {
            get { return Convert.ToInt32(aMonth.Text); }
            set { aMonth.Text = value.ToString(); }
        }

        public DateTime RangeStartDate
        {
            get { return aStartDate.Value; }
            set { aStartDate.Value = value; }
        }

        public DateTime RangeEndDate
        {
            get { return aEndDate.Value; }
            set { aEndDate.Value = value; }
        }

        public long AreaAutoID
        {
            get { return Common.GetComboID(aArea, -1); }
        }

        public string Floor
        {
            get { return aFloor.Text; }
        }

        public string Block
        {
            get { return aBlock.Text; }
        }

        public string Number
        {
            get { return aNumber.Text; }
        }

        public string Contract
        {
            get { return aContract.Text; }
            set { aContract.Text = value; }
        }

        public string Status
        {
            get { return aStatus.Text; }
            set { aStatus.Text = value; }
        }

        public DateTime Date
        {
            // Drops the time of day from the picker value.
            get { return aDate.Value.Date; }
            set { aDate.Value = value; }
        }

        public int Days
        {
            // Positive days or negative months as listed in LoadDays, with 30 passed as the
            // fallback.
            get { return aDays.GetSelectedValue(30); }
        }

        public int DoneStatus
        {
            get { return aDone.GetSelectedValue(-1); }
            set { aDone.SelectedValue = value; }
        }

        private void aSearch_Click(object sender, EventArgs e)
        {
            // Handlers run before ClearData, so they still see the typed code; afterwards the code
            // box is empty for the next entry.
            OnSearch(this, new EventArgs());
            ClearData();
        }

        private void aOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also handles aArea; both skip searching while their list is being loaded.
            if (_Loading) return;
            aSearch.PerformClick();
        }

        private void aCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared by the code, floor, block, number and contract boxes.
            if (e.KeyCode == Keys.Return) aSearch.PerformClick();
        }

        private void aYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            aSearch.PerformClick();
        }

        private void aMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            aSearch.PerformClick();
        }

        private void aDone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also handles aStatus and aDays, so changing any of them starts a search.
            if (_Loading) return;
            aSearch.PerformClick();
        }
    }
}
