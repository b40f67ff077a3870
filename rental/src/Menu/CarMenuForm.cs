/*
 * Builds the vehicle main menu entirely in the constructor. It reads the AccountGroup table and
 * adds a button for each group with ID 1 or 2, then adds fixed buttons for the vehicle listing,
 * two pivot reports, charge generation, event management and exit. Each button's last argument is
 * a Common.CheckUserKey result, except exit, which passes true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using memdb;

namespace rental.Menu
{
    /// <summary>
    /// 車輛管理模組的主選單
    /// </summary>
    public class CarMenuForm : memdb.controls.menuform
    {
        private System.ComponentModel.IContainer components = null;

        public CarMenuForm()
        {
            this.components = null;
            this.InitializeComponent();

            // Rows come back ordered by _auto_id, so group 1 is handled before group 2 and gets
            // the lower function key.
            DataTable dt = Common.DBController.Fill("select * from [AccountGroup] order by _auto_id");
            int btnKeyCount = 2;
            foreach (DataRow dr in dt.Rows)
            {
                long _AutoID = Convert.ToInt64(dr["_auto_id"]);
                string _Name = dr["grp_name"].ToString();
                // The grp_name value read above is replaced at once; only the GetGroupCaption
                // result reaches the button and submenu title.
                _Name = Common.GetGroupCaption(_AutoID, EventType.Car);
                // Skipped rows return before btnKeyCount is incremented, so kept groups get
                // consecutive keys: with both present, ID 1 gets F2 and path suffix .1, and ID 2
                // gets F3 and suffix .2.
                if (_AutoID != 1 && _AutoID != 2)
                    continue;

                Keys btnKey = Keys.None;

                // On a failed parse TryParse leaves btnKey as Keys.None, so the button has no
                // shortcut.
                Enum.TryParse<Keys>("F" + btnKeyCount.ToString(), out btnKey);
                int _Count = btnKeyCount - 1;
                // The loop-body locals are fresh each iteration, so every handler opens its own
                // group; the permission key has the form car-group-<id>.
                this.AddButton(_Name, "money", btnKey, 1, (sender, e) =>
                {
                    GroupItemMenuForm menuForm = new GroupItemMenuForm();
                    menuForm.GroupAutoID = _AutoID;
                    menuForm.Type = EventType.Car;
                    menuForm.LoadButtion(_Name);
                    menuForm.ShowForm(this, Common.GetEventCaption(menuForm.Type) + " - " + _Name, this.PathCaption + "." + _Count.ToString());
                }, null, Common.CheckUserKey(EventType.Car.ToString().ToLower() + "-group-" + _AutoID.ToString()));
                btnKeyCount++;
            }

            this.AddButton("車輛管理",
                "card", Keys.F5, 1, (sender, e) =>
                {
                    rental.Master.FlatEdit.OnShowListing(sender, e, EventType.Car);
                }, null, Common.CheckUserKey("car"));

            this.AddButton("收支報表",
                "design", Keys.F6, 1, (sender2, e2) =>
                {
                    // The clicked control's caption becomes the report title.
                    rental.Report.Account.PivotInOutReport.OnShowForm(((memdb.controls.button)sender2).Caption, EventType.Car);
                }, null, Common.CheckUserKey("report-inout-pivot"));

            this.AddButton("全年收入報表",
                "design", Keys.F7, 1, (sender2, e2) =>
                {
                    rental.Report.Account.PivotYearReport.OnShowForm(((memdb.controls.button)sender2).Caption, EventType.Car);
                }, null, Common.CheckUserKey("report-year-pivot"));

            this.AddButtonSpace(1);
            this.AddButton("生成費用",
                "money", Keys.None, 1, (sender, e) =>
                {
                    // The generator is shown modally and disposed when it closes.
                    using (rental.Master.RulesGenerateForm frm = new rental.Master.RulesGenerateForm())
                    {
                        frm.LoadEventType(EventType.Car);
                        frm.ShowDialog();
                    }
                }, null, Common.CheckUserKey("car-autogen"));

            this.AddButton("事件管理",
                "card", Keys.None, 1, (sender2, e2) =>
                {
                    rental.Master.EventEdit.OnShowListingFlat(sender2, e2, EventType.Car);
                }, null, Common.CheckUserKey("car-event"));

            this.AddButton("退出",
                "cancel", Keys.Escape, 1, (sender, e) =>
                {
                    this.Close();
                }, null, true);

            this.RefreshButton();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CarMenuForm";
        }

        private void OnExitClick(object sender, memdb.controls.ButtonClickArgs e)
        {
            this.Close();
        }
    }
}
