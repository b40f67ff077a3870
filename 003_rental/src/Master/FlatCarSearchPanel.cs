using DevExpress.XtraEditors.Controls;
using memdb;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace rental.Master
{
    public partial class FlatCarSearchPanel : UserControl
    {
        bool _Loading = false;
        /// <summary>
        /// The empty handler lets OnSearch be raised without a null check.
        /// </summary>
        public event EventHandler OnSearch = delegate { };

        public FlatCarSearchPanel()
        {
            InitializeComponent();

            LoadDate();
            LoadDoneStatus();
            // Only the plate and owner row shows until a Show method is called.
            this.Height = 40;
        }

        private void LoadDoneStatus()
        {
            // While set, the SelectedIndexChanged handlers skip their search, so refilling a list
            // does not start one.
            _Loading = true;
            aDone.Items.Clear();
            aDone.AddValue(0, "未完成");
            aDone.AddValue(1, "已完成");
            // -1 means all statuses and is also the DoneStatus default when nothing is selected.
            aDone.AddValue(-1, "所有");
            aDone.RefreshDataSource();
            _Loading = false;
        }

        private void LoadDate()
        {
            DateTime lNow = Common.DBController.GetSystemDateTime().Date;

            int lStart = lNow.Year;
            int lPastYear = 5;
            int lForecastYear = 3;
            string lpy = Common.GetSetting("passyears", "5");
            string lfy = Common.GetSetting("forecastyears", "3");

            Int32.TryParse(lpy, out lPastYear);
            Int32.TryParse(lfy, out lForecastYear);

            lStart -= lPastYear;

            aYear.Items.Clear();

            // The range starts lPastYear years back and has lPastYear + 1 + lForecastYear entries:
            // with 5 and 3, year Y gives Y-5 through Y+3, nine items.
            for (int i = lStart; i < lStart + (lPastYear + 1 + lForecastYear); i++)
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
        }

        public void ShowDatePanel()
        {
            this.Height = 80;
            aDatePanel.Visible = true;
        }

        public void ShowDateRangePanel()
        {
            this.Height = 80;
            // Moved up into aDatePanel's slot, so either panel fits the one extra row that height
            // 80 allows.
            aDateRangePanel.Top = aDatePanel.Top;
            aDateRangePanel.Visible = true;
        }

        public void LoadOwner(EventType pType)
        {
            _Loading = true;
            DataTable lDt = Common.DBController.Fill(String.Format("select * from [Owner] where own_enabled=1 and own_type={0} order by own_name", (int)pType));
            // A first row with id -1 stands for all owners, matching the -1 default of
            // OwnerAutoID.
            DataRow lNewRW = lDt.NewRow();
            lNewRW["_auto_id"] = -1;
            lNewRW["own_name"] = "所有";
            lDt.Rows.InsertAt(lNewRW, 0);
            // Binding the DataSource can raise SelectedIndexChanged; _Loading keeps that from
            // searching.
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

        public int DoneStatus
        {
            get { return aDone.GetSelectedValue(-1); }
            set { aDone.SelectedValue = value; }
        }

        private void aSearch_Click(object sender, EventArgs e)
        {
            // Subscribers read Code during OnSearch, so the plate box is cleared only after the
            // event returns.
            OnSearch(this, new EventArgs());
            ClearData();
        }

        private void aOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            aSearch.PerformClick();
        }

        private void aCode_KeyDown(object sender, KeyEventArgs e)
        {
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
            if (_Loading) return;
            aSearch.PerformClick();
        }
    }
}
