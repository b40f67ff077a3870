/*
 * Builds the application's main menu window. The constructor composes the window caption from the
 * product name, user, database mode and version, and looks up a default floor plan. It then
 * registers one function-key button per module and calls RefreshButton. Most buttons open a
 * listing or a sub-menu form, passing the result of Common.CheckUserKey for a per-button key as a
 * flag. The floor-plan button runs a captured action that opens a dialog on the plan found at
 * startup. Closing, whether from the Escape button or the window itself, goes through
 * MainMenu_FormClosing, which asks for confirmation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rental
{
    public class MainMenu : memdb.controls.menuform
    {
        private Form _EventForm = null;
        private System.ComponentModel.IContainer components;
        #region " Constructor "

        public MainMenu()
        {
            // components stays null here, so Dispose skips disposing it unless designer code
            // assigns a container.
            components = null;

            InitializeComponent();

            // Set after InitializeComponent so it replaces the designer's placeholder caption; the
            // parts below are appended in turn, giving product name, user name, Server or
            // Database, then v plus the version.
            this.Text = Common.GetCurrentFileInfo().ProductName;

            IxraFen.Database.DatabaseInfo _DatabaseInfo = Common.GetDatabaseInfo();
            // Title is overridden only when the licence carries a non-empty company name;
            // otherwise the base form keeps its own value.
            if (!string.IsNullOrEmpty(SeasonWorkshop.lic.Licence.Company)) Title = SeasonWorkshop.lic.Licence.Company;
            if (Common.LoginUser != null)
                this.Text += " - " + Common.LoginUser.Name;
            // The database type is compared as a string against the Server member's name; any
            // other type is labelled Database.
            if(_DatabaseInfo.Type == IxraFen.Database.DatabaseType.Server.ToString())
                this.Text += " - " + "Server";
            else
                this.Text += " - " + "Database";

            this.Text += " - v"+ Common.GetVersion();

            #region " Map "


            // These defaults of -1 and an empty caption are what the floor-plan dialog receives
            // when no enabled floor plan exists.
            long _FloorPlanAutoID = -1;
            string _FloorPlanCaption = "";
            // Ordered by flr_index then flr_caption, so the first row is the plan the F1 dialog
            // opens on.
            DataTable _DataTable = Common.DBController.Fill("select * from FloorPlan where flr_enabled = 1 order by flr_index, flr_caption");
            if (_DataTable.Rows.Count > 0)
            {
                _FloorPlanAutoID = Convert.ToInt64(_DataTable.Rows[0]["_auto_id"]);
                _FloorPlanCaption = _DataTable.Rows[0]["flr_caption"].ToString();
            }

            // The action captures the plan id and caption read once during construction, so plans
            // enabled or reordered later are not picked up by this menu instance; each run creates
            // and disposes a fresh dialog.
            Action _ShowFloorPlan = new Action(() =>
            {
                using (rental.FloorPlan.FloorPlanForm _FloorPlanForm = new FloorPlan.FloorPlanForm())
                {
                    // The date comes from the database controller's system time with the time part
                    // dropped, not from the local clock.
                    DateTime _Date = Common.DBController.GetSystemDateTime().Date;
                    _FloorPlanForm.Init(_FloorPlanCaption, _FloorPlanAutoID, _Date);
                    _FloorPlanForm.ShowSelectOnly();
                    _FloorPlanForm.ShowFloorPlanList(true);
                    _FloorPlanForm.Text = "麻雀館平面圖";
                    // ShowDialog blocks until the dialog closes, after which the using block
                    // disposes it.
                    _FloorPlanForm.ShowDialog();
                }
            });
            #endregion
            
            // F1
            AddButton("麻雀館平面圖", "card", Keys.F1, 1,((sender, e) => 
            {
                _ShowFloorPlan();
            }),null, Common.CheckUserKey("showfloorplan-menu"),"");

            // F2
            AddButton("麻雀館管理", "card", Keys.F2, 1, rental.Master.FloorPlanEdit.OnShowListing, null,
                Common.CheckUserKey("floorplan"),"");

            // F3
            AddButton("客戶資料", "setup", Keys.F3, 1, rental.Master.CustomerEdit.OnShowListing, null,
                Common.CheckUserKey("setup-customer"), "");

            // F4
            AddButton("項目資料", "setup", Keys.F4, 1, rental.Master.ProductEdit.OnShowListing, null,
                Common.CheckUserKey("setup-product"), "");

            // F5
            AddButton("特徵資料", "setup", Keys.F5, 1, rental.Master.CustomerFeatureEdit.OnShowListing, null,
                Common.CheckUserKey("setup-feature"), "");


            // F6 opens the daily report form directly instead of going through a sub-menu form.
            AddButton("每日報表", "design", Keys.F6, 1, ((sender, e) =>
            {
                Report.FloorPlanDailyReport.OnShowForm("每日報表");
            }), null,
                Common.CheckUserKey("setup-dailyreport"), "");

            // F7
            AddButton("物業管理", "card", Keys.F7, 1, ((sender, e) =>
            {
                (new rental.Menu.FlatMenuForm()).ShowForm(this, "物業管理", "5");
            }), null,
                Common.CheckUserKey("flat-menu"), "");

            // F8
            AddButton("車輛管理", "card", Keys.F8, 1, ((sender, e) =>
            {
                (new rental.Menu.CarMenuForm()).ShowForm(this, "車輛管理", "6");
            }), null,
                Common.CheckUserKey("car-menu"), "");

            // F10
            AddButton("會計管理", "money", Keys.F10, 1, ((sender, e) =>
            {
                (new rental.Menu.AccountMenuForm()).ShowForm(this, "會計管理", "7");
            }), null,
                Common.CheckUserKey("acc-menu"), "");

            // F11
            AddButton("物業報表", "design", Keys.F11, 1, ((sender, e) =>
            {
                (new rental.Menu.FlatReportMenuForm()).ShowForm(this, "物業報表", "8");
            }), null,
                Common.CheckUserKey("report-flat-menu"), "");

            // F12
            AddButton("合約報表", "design", Keys.F12, 1, ((sender, e) =>
            {
                (new rental.Menu.ReportMenuForm()).ShowForm(this, "合約報表", "9");
            }), null,
                Common.CheckUserKey("report-menu"), "");

            // F9
            string _EventButtonKey = (EventType.Flat).ToString().ToLower();
            string _EventButtonGroup = _EventButtonKey + "-group-2"; 
            // Each sub-menu opener passes this form as owner, a title and its own string code.
            AddButton("系統設定", "master", Keys.F9, 1, ((sender, e) =>
            {
                (new rental.Menu.SystemSetupForm()).ShowForm(this, "系統設定", "4");
            }), null,
                Common.CheckUserKey("setup"), "");

            // ESC
            AddButton("退出", "cancel", Keys.Escape, 2, ((sender, e) =>
            {
                // Close raises FormClosing, so leaving via Escape still passes through the
                // confirmation; this button sits in group 2 and passes true instead of a
                // permission check.
                Close();
            }), null, true, "");

            // Called once, after every button has been registered.
            RefreshButton();
        }

        #endregion

        private void MainMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any answer other than OK cancels the close and keeps the menu open; OK lets the
            // close proceed.
            if (Common.ShowMessage("是否確定離開？", IxraFen.General.Message.MessageType.Confirmation) != DialogResult.OK)
            {
                e.Cancel = true;
                return;
            }
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 371);
            this.Name = "MainMenu";
            this.Text = "MainMenu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainMenu_FormClosing);
            this.ResumeLayout(false);

        }

        private void OnSystemClick(object sender, memdb.controls.ButtonClickArgs e)
        {
            (new rental.Menu.SystemSetupForm()).ShowForm(this, "系統設定", "4");
        }
        #endregion

        private void OnExitClick(object sender, memdb.controls.ButtonClickArgs e)
        {
            Close();
        }
        #endregion
    }
}
