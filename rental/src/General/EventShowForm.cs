using System;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// Shows one event of the event calendar. OK means "switch the done state"; the calendar
    /// writes the change.
    /// </summary>
    public partial class EventShowForm : Form
    {
        public EventShowForm()
        {
            InitializeComponent();
        }

        public void LoadEvent(EventCalendar.CellInfo pCell)
        {
            aDate.Text = pCell.Date.ToString(Common.DateFormat);
            aCode.Text = pCell.Code;
            aRemark.Text = pCell.Remark;
            aRemark.ForeColor = pCell.ForeColor;
            aRemark.BackColor = pCell.BackColor;

            // The button names the state the event will get.
            if (pCell.IsDone)
            {
                aStatus.Text = "已完成";
                aDone.Caption = "標記未完成";
            }
            else
            {
                aStatus.Text = "未完成";
                aDone.Caption = "標記完成";
            }
            aDone.Refresh();
        }

        private void aDone_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void aClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
