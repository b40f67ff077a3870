using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using memdb;

namespace rental.Menu
{
    /// <summary>
    /// 物業管理模組的主選單
    /// </summary>
    public class FlatMenuForm : memdb.controls.menuform
    {
        private System.ComponentModel.IContainer components = null;

        public FlatMenuForm()
        {
            this.components = null;
            this.InitializeComponent();

            DataTable dt = Common.DBController.Fill("select * from [AccountGroup] order by _auto_id");
            int btnKeyCount = 2;
            foreach (DataRow dr in dt.Rows)
            {
                long _AutoID = Convert.ToInt64(dr["_auto_id"]);
                string _Name = dr["grp_name"].ToString();
                // Only group 2 gets a button here. It takes F2 and path suffix ".1", and its
                // caption is the raw grp_name.
                if (_AutoID != 2) continue;

                Keys btnKey = Keys.None;

                // If parsing fails, btnKey stays Keys.None and no shortcut is bound.
                Enum.TryParse<Keys>("F" + btnKeyCount.ToString(), out btnKey);
                // These locals are declared per iteration, so the click handler uses this row's
                // id, name and number. Capturing btnKeyCount directly would give its final value
                // instead.
                int _Count = btnKeyCount - 1;
                this.AddButton(_Name, "money", btnKey, 1, (sender, e) =>
                {
                    GroupItemMenuForm menuForm = new GroupItemMenuForm();
                    menuForm.GroupAutoID = _AutoID;
                    menuForm.Type = EventType.Flat;
                    menuForm.LoadButtion(_Name);
                    menuForm.ShowForm(this, Common.GetEventCaption(menuForm.Type) + " - " + _Name, this.PathCaption + "." + _Count.ToString());
                }, null, Common.CheckUserKey(EventType.Flat.ToString().ToLower() + "-group-" + _AutoID.ToString()));
                btnKeyCount++;
            }
            this.AddButton("麻雀館管理",
                "card", Keys.F5, 1, (sender, e) =>
                {
                    rental.Master.FloorPlanEdit.OnShowListing(sender, e);
                }, null, Common.CheckUserKey("floorplan"));

            this.AddButton("事件管理",
                "card", Keys.None, 1, (sender2, e2) =>
                {
                    rental.Master.EventEdit.OnShowListingFlat(sender2, e2, EventType.Flat);
                }, null, Common.CheckUserKey("flat-event"));

            // Spacers push the exit button away from the feature buttons.
            this.AddButtonSpace(3);
            this.AddButtonSpace(2);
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
            this.Text = "FlatMenu";
        }

        private void OnExitClick(object sender, memdb.controls.ButtonClickArgs e)
        {
            this.Close();
        }
    }
}
