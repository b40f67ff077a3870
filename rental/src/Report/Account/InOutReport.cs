using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace rental.Report.Account
{
    public partial class InOutReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// InitializeComponent only lays out landscape A4 with one pivot grid in the detail band;
        /// it gives the grid no fields and no data source.
        /// </summary>
        public InOutReport()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #endregion
    }
}
