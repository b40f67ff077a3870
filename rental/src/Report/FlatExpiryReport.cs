using System;
using DevExpress.XtraReports.UI;

namespace rental.Report
{
    /// <summary>
    /// 租約到期報表: one line per rented flat, in the order of the expiry list. The caller fills
    /// aMainDataSet.Tables[0] (blg_name, flat_code, flat_contract, flat_number, flat_floor,
    /// flat_block, start_date, end_date, days, own_name).
    /// </summary>
    public partial class FlatExpiryReport : XtraReport
    {
        public FlatExpiryReport()
        {
            InitializeComponent();

            aCompanyName.Text = Common.GetSetting("comp_name", "DEMO Company");
            aTitle.Text = "";
            aPrintDate.Text = "列印日期: " + Common.DBController.GetSystemDateTime().ToString(Common.DateFormat);
        }

        public string Title
        {
            get { return aTitle.Text; }
            set { aTitle.Text = value; }
        }
    }
}
