/*
 * Runs the floor-plan screen in two ways. In design mode, boxes are added, resized, moved,
 * aligned, priced, imported, exported and saved. In the other modes, clicks on cells seat, move
 * and serve customers for the chosen date. Data comes from database fills (floor plans, flats,
 * expenses, price grids) into combo boxes, DataViews and the FlatCanvas, and is then drawn and
 * hit-tested there. A static Instance and a static event let other forms ask this form to reload.
 * A thread-pool timer reloads it on a period, marshalled to the UI thread, and is paused while a
 * two-click selection or a registered child form is open. The _Loading flag must be set around any
 * programmatic control change, so that change handlers do not write back into the boxes or restart
 * loading.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using rental.General;
using rental.Master.DB;
using System.Threading;
using DraviNia;
using System.Drawing.Drawing2D;
using System.IO;
using static DraviNia.Canvas;
using rental.Master;
using rental.Report;
using System.Timers;
using message = IxraFen.General.Message;

namespace rental.FloorPlan
{
    public partial class FloorPlanForm : Form
    {
        #region Static
        /// <summary>
        /// Set by each constructor to the form being built; the static update event and TimerForm
        /// only act while it is non-null.
        /// </summary>
        public static FloorPlanForm Instance = null;
        /// <summary>
        /// Filled from the "minutecut" setting in the constructor; it keeps its previous value when
        /// that setting does not parse as an integer.
        /// </summary>
        public static int FullCarrayMinute = 0;
        /// <summary>
        /// Filled the same way from the "minutecuthalf" setting.
        /// </summary>
        public static int HalfCarrayMinute = 0;

		/// <summary>
		/// Request Update All Mdi forms
		/// </summary>
		public static event EventHandler OnUpdateAllData = delegate(object sender, EventArgs e) {
            // The event starts with this handler attached, so raising it needs no null check, and
            // by default it reloads whichever form Instance currently points at.
            if (Instance != null)
            {
                // RefreshData runs on the thread that raised the event, so callers are expected to
                // be on the UI thread.
                Instance.RefreshData();
            }
        } ;

        /// <summary>
        /// Raises OnUpdateAllData with a null sender; every subscriber runs synchronously before
        /// this returns.
        /// </summary>
        public static void RequestUpdateAllData()
        {
            // Uses a fresh EventArgs rather than EventArgs.Empty; handlers receive no data either
            // way.
            OnUpdateAllData(null, new EventArgs());
        }

        /// <summary>
        /// Count of registered child forms still open; auto-refresh resumes only when it falls back
        /// to zero or below.
        /// </summary>
        public static int TimerCount = 0;
        /// <summary>
        /// Pauses auto-refresh while pForm is open. Example: two forms registered gives a count of
        /// 2 and the timer stays stopped; when the first closes the count is 1 and nothing happens;
        /// when the second closes the count is 0 and StartAutoRefresh runs.
        /// </summary>
        public static void TimerForm(Form pForm)
        {
            if (pForm != null)
            {
                // The close handler is attached even when Instance is null; it checks Instance
                // again at close time rather than relying on the state at registration.
                pForm.FormClosed += delegate(object sender2, FormClosedEventArgs e2)
                                {
                                    if (Instance != null)
                                    {
                                        TimerCount--;
                                        // The test is "<= 0" rather than "== 0", so refresh also
                                        // restarts if the count has gone below zero.
                                        if (TimerCount <= 0)
                                        {
                                            Instance.StartAutoRefresh();
                                        }
                                    }
                                };

                if (Instance != null)
                {
                    // Stopping is repeated for each registration; StopAutoRefresh can be called on
                    // an already stopped timer without effect.
                    Instance.StopAutoRefresh();
                    TimerCount++;
                }
            }
        }
        #endregion

        // Form Ask Close
        private bool _AskClose = false;

        // Members

        // Store all 
        private DataTable _AllFlatDataTable = new DataTable();
        /// <summary>
        /// Rebuilt by LoadFlatData from the flats of the current floor plan;
        /// aCalendar_OnBeforeCellDraw re-filters it for every calendar cell it paints.
        /// </summary>
        private DataView _AllFlatDataView = null;

        // Store all 
        private DataTable _AllFloorPlanExpenseDataTable = new DataTable();
        /// <summary>
        /// Holds only expenses with flx_inv_auto_id above -1; sorted by flat id then datetime in
        /// LoadFlatData.
        /// </summary>
        private DataView _AllFloorPlanExpenseDataView = null;

        // Renting Color
        private Color _RentColor = Color.LightGray;
        /// <summary>
        /// Replaced in Init from the "color_paidrent" setting and used to paint calendar days that
        /// have a matching expense.
        /// </summary>
        private Color _PaidRentColor = Color.LightGray;
        /// <summary>
        /// Replaced in Init from the "color_mainheader" setting.
        /// </summary>
        private Color _MainHeaderColor = Color.LightGray;

        // Refresh timer
        private System.Timers.Timer _RefreshTimerNormal = null;
        /// <summary>
        /// Created in FloorPlanForm_Shown only outside design mode; its callback runs on a
        /// thread-pool thread, which is why it goes through RefreshDataInvoke. _RefreshTimerNormal
        /// above is only null-checked, stopped and started by the two auto-refresh methods.
        /// </summary>
        private System.Threading.Timer _RefreshTimer = null;
        /// <summary>
        /// True while _RefreshTimer is scheduled. StartAutoRefresh uses it to avoid resetting the
        /// due time on every call, and StopAutoRefresh clears it.
        /// </summary>
        private bool _TimerStarted = false;

        // Loadiing Flag
        private bool _Loading = false;
        /// <summary>
        /// Raised while RefreshGroupList rebuilds the group combo, so
        /// aGroupList_SelectedIndexChanged ignores selections made by the rebuild itself.
        /// </summary>
        private bool _LoadingGroupList = false;

        /// <summary>
        /// Customer picked from the unpaid list by the ViewCustomer command; -1 means none. The
        /// next click made while a selection is open seats this customer, and then the value is
        /// reset.
        /// </summary>
        public long _ReplayCustomerAutoID = -1;

        /// <summary>
        /// Must stay in ascending order: resizing picks the first entry above, or below in reverse,
        /// the current size. Example: a height of 100 grows to 120 or shrinks to 90, while a height
        /// of 95 grows to 100 or shrinks to 90.
        /// </summary>
        private List<int> _SizeList = new List<int>(
            new int[] { 50, 60, 70, 80, 90, 100, 120, 140, 160, 180, 200, 250, 300, 350, 400, 500 });

        /// <summary>
        /// Maps a key name, compared with KeyCode.ToString() in FloorPlanForm_KeyDown, to a
        /// CommandType name; filled by LoadFunctionKey.
        /// </summary>
        public Dictionary<string, string> _FunctionKeyList = new Dictionary<string, string>();

        /// <summary>
        /// Initial 
        /// </summary>
        public FloorPlanForm()
        {
            // Initial Components
            InitializeComponent();

            // The group key is static on FlatCanvas, so it is cleared here to drop a filter left
            // by an earlier form before any floor plan loads.
            FlatCanvas.CurrentGroupKey = "";
            // The most recently constructed form becomes the target of RequestUpdateAllData and
            // TimerForm.
            Instance = this;
            // Handlers that test _Loading (floor plan, interval, rate, price grid and rent inputs)
            // ignore the change events raised while the controls below are filled.
            _Loading = true;

            // Stupid, Cannot set default time as sql datetime min
            DateTime pDateTime = Common.DBController.GetSystemDateTime();
            // Setting Value raises ValueChanged, and aDate_ValueChanged does not test _Loading, so
            // DateChangeUpdate already runs here during construction.
            aDate.Value = pDateTime.Date;

            // Refresh interval
            aInterval.Items.Add(new KeyPair { Key = -1, Value = "跟系統設定" });
            // Key -1 means "use the refreshinterval setting"; the positive keys are seconds and
            // override that setting in GetSelectedInterval.
            aInterval.Items.Add(new KeyPair { Key = 5, Value = "5 秒更新" });
            aInterval.Items.Add(new KeyPair { Key = 10, Value = "10 秒更新" });
            aInterval.Items.Add(new KeyPair { Key = 20, Value = "20 秒更新" });
            aInterval.Items.Add(new KeyPair { Key = 30, Value = "30 秒更新" });
            // The SelectedIndexChanged this raises returns early because _Loading is still true.
            aInterval.SelectedIndex = 0;

            // Clears the static customer cache on FlatCanvas, which is shared by every form using
            // that class.
            FlatCanvas.ClearCustomerInfo();
            Common.SetApperance(aProperty, Common.GetFont(12f, FontStyle.Regular));

            // Init Calendar
            aCalendar.SetupWeekname(new string[] { "日", "一", "二", "三", "四", "五", "六" });
            // The calendar's notion of today comes from the local clock, while aDate above comes
            // from the database time.
            aCalendar.Today = DateTime.Today;

            // Full Carray Minute
            int pVal = 0;
            // TryParse leaves the static field untouched on failure, so a bad setting keeps the
            // value from an earlier form, or 0.
            if (int.TryParse(Common.GetSetting("minutecut", "0"), out pVal))
            {
                FullCarrayMinute = pVal;
            }

            // Half Carray Minute
            pVal = 0;
            // Same rule for the half-value setting: an unparsable value leaves the existing static
            // value in place.
            if (int.TryParse(Common.GetSetting("minutecuthalf", "0"), out pVal))
            {
                HalfCarrayMinute = pVal;
            }


            #region Load Floor Plan
            // Binding the DataSource raises the floor plan combo's SelectedIndexChanged, which is
            // ignored because _Loading is set.
            LoadFloorPlan();
            #endregion

            // The rent inputs must exist before any box is selected, since RefreshPaidTypePrice
            // and OnInputOnValueChange walk aRentPanel.Controls.
            InitRentInfo();
            // Binding this combo raises aPriceRateType_SelectedIndexChanged. That handler updates
            // the amount enable state and then returns early under _Loading.
            InitPriceRateInfo();
            // Inserts a blank row with id -1 first, so boxes without a price grid show an empty
            // choice.
            InitPriceGridInfo();

            // From here on, user changes to the bound combos reach their handlers.
            _Loading = false;

            // The date stays locked until aChangeDate is clicked, so date changes need that
            // explicit step.
            aDate.Enabled = false;

			// Command Type
			string pCommandTypeText = "";
			// Builds the legend text listing every command type except None, Search and List, in
			// enum declaration order.
			string[] pCommandTypeArray = Enum.GetNames(typeof(CommandType));
			foreach (string pKey in pCommandTypeArray)
			{
				CommandType pCommandType = CommandType.None;
				// The names come from Enum.GetNames on the same type, so the parse succeeds for
				// each of them.
				if (Enum.TryParse(pKey, out pCommandType))
				{
					switch (pCommandType)
					{
						case CommandType.None:
						case CommandType.Search:
						case CommandType.List:
							break;
						default:
							// Each line is the lower-cased enum name, a dash, and the command
							// caption, e.g. "exit - " followed by the caption for
							// CommandType.Exit, ending in CRLF.
							pCommandTypeText += string.Format("{0} - {1}\r\n", pKey.ToLower(), Common.GetCommandCaption(pCommandType, false));
							break;
					}
				}
			}

			// Shown in the legend panel so users can see which key text triggers which command.
			aCommandTypeLabel.Text = pCommandTypeText;
            // Run after the legend is built; it only fills _FunctionKeyList.
            LoadFunctionKey();
        }

        public void LoadFunctionKey()
        {
            // The setting holds a key name such as "F5"; it must match KeyCode.ToString() exactly
            // to trigger the command.
            string pPrintNewCustomerQRCode = Common.GetSetting("func_qrcode_newcust", "");
            // The indexer overwrites rather than adds, so calling this again with the same setting
            // causes no duplicate-key error; a key from an earlier, different setting stays
            // mapped.
            _FunctionKeyList[pPrintNewCustomerQRCode] = CommandType.PrintNewCustomerQRCode.ToString();
        }

        /// <summary>
        /// Returns seconds. The "refreshinterval" setting is used (60 when missing or not an
        /// integer) unless the interval combo has a positive key. Example: setting "45" with "10"
        /// chosen gives 10; setting "45" with the first entry (-1) gives 45; setting "abc" with the
        /// first entry gives 60.
        /// </summary>
        public int GetSelectedInterval()
        {
            int pSelectedInterval = 60;

            // On failure TryParse writes 0 into the out variable, which is why the else branch
            // restores 60.
            if (int.TryParse(Common.GetSetting<string>("refreshinterval", "60"), out pSelectedInterval))
            {

            }
            else
            {
                pSelectedInterval = 60;
            }

            // If SelectedItem is not a KeyPair, the as-cast yields null and the resulting
            // exception is swallowed, leaving the setting value in place.
            try
            {
                if (aInterval.SelectedItem != null)
                {
                    long pVal = (aInterval.SelectedItem as KeyPair).Key;
                    // Zero or negative keys, such as the -1 entry, do not override the setting.
                    if (pVal > 0)
                        pSelectedInterval = Convert.ToInt32(pVal);
                }
            }
            catch (Exception)
            {
            }
            return pSelectedInterval;
        }

        /// <summary>
        /// Hide All UIs
        /// </summary>
        public void HideUI()
        {
            // Hide Legend and calendar if design
            if (aCanvas.Setting.CanvasMode != Mode.Design)
                aLegendDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

            // The legend panel is hidden only outside design mode, while the month and rent panels
            // are hidden in every mode; RefreshUI has already hidden the design panels for
            // non-design modes.
            aMonthDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            aRentDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
        }

        /// <summary>
        /// Load Floor Plan Info
        /// </summary>
        public void LoadFloorPlan()
        {
            // Only enabled floor plans are listed, ordered by flr_index and then caption;
            // ValueMember _auto_id is what RefreshInit reads back through GetComboID.
            DataTable pFloorPlanDataTable = Common.DBController.Fill("select * from FloorPlan where flr_enabled = 1 order by flr_index, flr_caption");
            aFloorPlan.ValueMember = "_auto_id";
            aFloorPlan.DisplayMember = "flr_caption";
            // Binding through a new DataView raises SelectedIndexChanged; the constructor calls
            // this with _Loading set so the handler does nothing.
            aFloorPlan.DataSource = new DataView(pFloorPlanDataTable);
        }

        /// <summary>
        /// On Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FloorPlanForm_Shown(object sender, EventArgs e)
        {
            // Maximizing happens before the UI refresh so later layout runs at full size.
            WindowState = FormWindowState.Maximized;
            // Refresh UI
            RefreshUI();

            // Refresh Calendar
            RefreshCalendar();

            // Focus to canvas
            aCanvas.Focus();

            // Hide
            HideUI();

            // Init
            aCanvas.InitDB();

            // Reads only the setting here, not the interval combo; on first show the combo is
            // still on its -1 entry, so the result matches GetSelectedInterval.
            int pSelectedInterval = 60;
            if (int.TryParse(Common.GetSetting<string>("refreshinterval", "60"), out pSelectedInterval))
            {

            }
            else
            {
                pSelectedInterval = 60;
            }

            // Start
            if (aCanvas.Setting.CanvasMode != Mode.Design)
            {
                // Due time and period are both the interval in milliseconds. Example: 60 seconds
                // gives a first reload after 60000 ms and then one every 60000 ms. The callback
                // runs on a pool thread, so it must go through RefreshDataInvoke.
                _RefreshTimer = new System.Threading.Timer((o) =>
                {
					RefreshDataInvoke();
				}, null, pSelectedInterval * 1000, pSelectedInterval * 1000);
                // Marks the timer as scheduled so the first StartAutoRefresh does not reset it.
                _TimerStarted = true;
            }
        }


        /// <summary>
        /// Change(-1, -1) means infinite due time and period, which suspends the timer without
        /// disposing it so StartAutoRefresh can reuse it; a callback already running still
        /// completes.
        /// </summary>
        public void StopAutoRefresh()
        {
            if (_RefreshTimer != null)
            {
                _RefreshTimer.Change(-1, -1);
                _TimerStarted = false;
            }

			if (_RefreshTimerNormal != null)
			{
                    _RefreshTimerNormal.Stop();
			}
        }

        /// <summary>
        /// Reschedules only when the timer is not already started, so the repeated calls from
        /// CheckInSelection on each click do not keep pushing the next reload further away. The
        /// interval is re-read each time, so combo changes apply.
        /// </summary>
        public void StartAutoRefresh(bool pStartNow = false)
        {
            if (_RefreshTimer != null)
            {
                if(!_TimerStarted)
                {
                    int pSelectedInterval = GetSelectedInterval();
                    // With pStartNow the due time is 0, so a reload is queued at once on a pool
                    // thread; otherwise the first reload waits a full interval.
                    if (pStartNow)
                        _RefreshTimer.Change(0, pSelectedInterval * 1000);
                    else
                        _RefreshTimer.Change(pSelectedInterval * 1000, pSelectedInterval * 1000);

                    _TimerStarted = true;
                }
            }

			if (_RefreshTimerNormal != null)
			{
				_RefreshTimerNormal.Start();
			}
        }

        /// <summary>
        /// Show Floor Plan Result
        /// </summary>
        public void ShowSelectOnly()
        {
            // Select-only mode needs no close confirmation. The group key is restored from the
            // registry under "groupkey-" plus the combo position; for example, index 2 reads
            // "groupkey-2", so the stored key follows the list position rather than the floor plan
            // id.
            _AskClose = false;
            FlatCanvas.CurrentGroupKey = Common.GetRegisterValue("Floorplan", "groupkey-" + aFloorPlan.SelectedIndex.ToString(), "");

            aCanvas.Setting.CanvasMode = Mode.SelectOnly;
            // Repaint after the mode change, since drawing depends on CanvasMode.
            aCanvas.InvalidateOptimized();
        }

        /// <summary>
        /// Show Floor Plan Result
        /// </summary>
        public void ShowDesign()
        {
            // Turns on the close confirmation in FloorPlanForm_FormClosing; aSave_Click turns it
            // off again after a successful save.
            _AskClose = true;
            aCanvas.Setting.CanvasMode = Mode.Design;
            aCanvas.InvalidateOptimized();
        }

        /// <summary>
        /// Refresh Flat
        /// </summary>
        public void RefreshFlatData()
        {
            aCanvas.RefreshFlatData();
        }

        /// <summary>
        /// Refresh Calendar
        /// </summary>
        public void RefreshCalendar()
        {
            // Reloads month data before repainting the calendar. The caption shows the highlighted
            // cell key, and the month label shows the calendar's year and month as "yyyy-MM".
            aCalendar.RefreshMonthInfo();
            aCalendar.Invalidate();
            aSelectedCaption.Text = aCanvas.LastHighlightKey;
            aMonthCaption.Text = aCalendar.Date.ToString("yyyy-MM");
        }

        /// <summary>
        /// Refresh UI Controls
        /// </summary>
        public void RefreshUI()
        {
            // Design mode hides the date, search, interval and floor plan controls and the month
            // panel. Other modes hide the four design dock panels. The floor plan combo is not
            // re-shown here; ShowFloorPlanList controls it.
            if (aCanvas.Setting.CanvasMode == Mode.Design)
            {
                aDateCaption.Visible = false;
                aDate.Visible = false;
                aSearch.Visible = false;
                aFloorPlan.Visible = false;
                aChangeDate.Visible = false;
				aInterval.Visible = false;

                aMonthDockPanel.Hide();

                // With the other top-bar controls hidden, the caption fills the bar and aligns
                // left.
                aCaption.Dock = DockStyle.Fill;
                aCaption.TextAlign = ContentAlignment.MiddleLeft;
            }
            else
            {
                aToolDockPanel.Hide();
                aPropertyDockPanel.Hide();
                aRentDockPanel.Hide();
                aPriceDockPanel.Hide();

                aDateCaption.Visible = true;
                aDate.Visible = true;
                aSearch.Visible = true;
                aChangeDate.Visible = true;
                aInterval.Visible = true;
                // Outside design the caption sits at the right so the date and search controls
                // keep the left side.
                aCaption.Dock = DockStyle.Right;
                aCaption.TextAlign = ContentAlignment.MiddleRight;
            }

        }

        /// <summary>
        /// Refresh group list
        /// </summary>
        public void RefreshGroupList()
        {
            // Rebuilds the distinct group keys from all units, keeping the current choice. The
            // combo is sorted, so the blank entry, meaning no group, comes first. Every unit is
            // treated as a DrawItemBox.
            _LoadingGroupList = true;

            // The previous selection is captured as text before Items.Clear wipes it.
            string pUseRegion = "";
            if(aGroupList.SelectedItem != null)
                pUseRegion = aGroupList.SelectedItem.ToString();

            aGroupList.Items.Clear();
            aGroupList.Items.Add("");
            aCanvas.GetUnitCollection().ForEach((_Item) =>
            {
                DrawItemBox pBox = _Item as DrawItemBox;
                if (!string.IsNullOrEmpty(pBox.Info.GroupKey))
                {
                    // Contains keeps each key once even when many boxes share it.
                    if(!aGroupList.Items.Contains(pBox.Info.GroupKey))
                        aGroupList.Items.Add(pBox.Info.GroupKey);
                }
            });

            // Reselects by value, so the same key stays selected even if its position changed
            // after sorting.
            aGroupList.SelectedItem = pUseRegion;
            _LoadingGroupList = false;

            // Repaint because the group shown may affect how boxes are drawn.
            aCanvas.Invalidate();
        }

        /// <summary>
        /// Outside design, lays the top-bar buttons out in a chain with 20 px gaps. Example:
        /// aDate.Right at 233 puts aSearch at 253; its width of 88 ends it at 341, so aInterval
        /// starts at 361 and, at width 140, ends at 501, putting aShowLog at 521.
        /// </summary>
        public void ShowFloorPlanList(bool pShow)
        {
            if (aCanvas.Setting.CanvasMode != Mode.Design)
            {
                aFloorPlan.Visible = pShow;

                if (pShow)
                {
                    aSearch.Left = aFloorPlan.Right + 20;
                }
                else
                {
                    aSearch.Left = aDate.Right + 20;
                }

                aInterval.Left = aSearch.Right + 20;
                aShowLog.Left = aInterval.Right + 20;
                aPrintCustomerLog.Left = aShowLog.Right + 20;
                // Both print buttons are resized to their preferred width after being placed, so
                // each following Left uses the new width.
                aPrintCustomerLog.Width = aPrintCustomerLog.PreferredSize.Width;
                aPrintTableLog.Left = aPrintCustomerLog.Right + 20;
                aPrintTableLog.Width = aPrintTableLog.PreferredSize.Width;
            }
        }

        /// <summary>
        /// Load Init data include flor plan
        /// </summary>
        public void Init(string pCaption, long pAutoID, DateTime pDate)
        {
            // Set while combos are reassigned below, so aFloorPlan_SelectedIndexChanged does not
            // call RefreshInit again.
            _Loading = true;

            // Colors are stored as ARGB integers in settings; a missing setting gives Transparent.
            int pColorA = Common.GetSetting<int>("color_rent", Color.Transparent.ToArgb());
            int pColorB = Common.GetSetting<int>("color_paidrent", Color.Transparent.ToArgb());
            int pColorC = Common.GetSetting<int>("color_mainheader", Color.Transparent.ToArgb());

            _RentColor = Color.FromArgb(pColorA);
            _PaidRentColor = Color.FromArgb(pColorB);
            _MainHeaderColor = Color.FromArgb(pColorC);

            aRentStatus.Text = "已租";
            aRentStatus.BackColor = _RentColor;

            aRentPaidStatus.Text = "已繳款";
            aRentPaidStatus.BackColor = _PaidRentColor;

            aCaption.Text = pCaption;
            // Sets the static FlatCanvas.Today and reloads through RefreshData. That reload uses
            // aCanvas.CurrentAutoID as it stands before aCanvas.Init below.
            DateChangeUpdate();

            // LoadFlatData must come after this call because its queries use
            // aCanvas.CurrentAutoID.
            aCanvas.Init(pAutoID, aDate.Value);
            LoadFlatData();

            // Selected
            aFloorPlan.SelectedValue = pAutoID;

            // Legend
            LoadExpiryLegend();
            // Cleared only after the floor plan combo has been set to pAutoID, so the
            // SelectedIndexChanged that assignment raises returns early.
            _Loading = false;

            // Runs after _Loading is cleared; it uses its own _LoadingGroupList guard.
            RefreshGroupList();
        }

        /// <summary>
        /// Load expiry legend info
        /// </summary>
        public void LoadExpiryLegend()
        {
            // A ToList copy is iterated because disposing a child control removes it from its
            // parent's Controls collection during the loop.
            foreach (Control pOldControl in aFloorPlanStatusGroup.Controls.Cast<Control>().ToList())
                pOldControl.Dispose();
            aFloorPlanStatusGroup.Controls.Clear();

            // Labels stack downward from y = 30. Example: three labels 24 px high land at 30, 64
            // and 98; pY ends at 132, and the group height becomes 142.
            int pY = 30;
            // Order is unrented, rented, then each expiry status from the canvas.
            List<FlatCanvas.ExpiryInfo> pList = new List<FlatCanvas.ExpiryInfo>();
            pList.Add(aCanvas.GetUnrentStatusInfo());
            pList.Add(aCanvas.GetRentStatusInfo());
            pList.AddRange(aCanvas.GetExpiryStatusList());

            foreach (FlatCanvas.ExpiryInfo pInfo in pList)
            {
                Label pLabel = new Label();
                pLabel.Text = pInfo.Name;
                pLabel.BackColor = pInfo.BackColor;
                pLabel.ForeColor = pInfo.ForeColor;
                pLabel.Visible = true;
                pLabel.Location = new Point(20, pY);
                pLabel.AutoSize = true;
                aFloorPlanStatusGroup.Controls.Add(pLabel);

                pY += pLabel.Height + 10;
            }

            // The extra 10 px leaves a bottom margin under the last label.
            aFloorPlanStatusGroup.Height = pY + 10;
        }

        /// <summary>
        /// Load Flat Data
        /// </summary>
        public void LoadFlatData()
        {
            // Loads every flat of the current floor plan; the calendar filters this by code and
            // date rather than querying per cell.
            _AllFlatDataTable = Common.DBController.Fill(string.Format(
                @"select * from Flat where flat_flr_auto_id = {0} ",
                aCanvas.CurrentAutoID
            ));

            _AllFlatDataView = new DataView(_AllFlatDataTable);

            // Only expenses with flx_inv_auto_id above -1 are kept; the calendar uses them to mark
            // days as paid.
            _AllFloorPlanExpenseDataTable = Common.DBController.Fill(string.Format(
                @"select * from FloorPlanExpense where flx_flr_auto_id = {0} and flx_inv_auto_id > -1 ",
                aCanvas.CurrentAutoID
            ));

            _AllFloorPlanExpenseDataView = new DataView(_AllFloorPlanExpenseDataTable);
            // Sorted by flat id and datetime; the calendar filter only counts matches.
            _AllFloorPlanExpenseDataView.Sort = "flx_flat_auto_id, flx_datetime";
        }

        #region UI Event
        private void aMainPropery_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            aCanvas.Invalidate();
        }

        private void aAddBox_Click(object sender, EventArgs e)
        {
            // New boxes start with base columns "A,B,C,D,E" and a 300 by 100 canvas size.
            DrawItemBox pBox = new DrawItemBox();
            pBox.Info = new DrawItemBox.BoxInfo();
            pBox.Info.BaseColumnList = @"A,B,C,D,E";
            // A box added while a group is chosen joins that group, so it stays selectable under
            // the group filter.
            if (aGroupList.SelectedItem != null)
                pBox.Info.GroupKey = aGroupList.SelectedItem.ToString();

            pBox.CanvasSize = new System.Drawing.SizeF(300, 100);
            aCanvas.AddUnit(pBox);
            // Called after AddUnit so the new box gets the header color as well.
            aCanvas.UpdateUnitMainHeaderColor();
            aCanvas.InvalidateOptimized();
        }

        private void aDeleteBox_Click(object sender, EventArgs e)
        {
            // With nothing selected the handler returns before the confirmation prompt.
            if (aCanvas.GetSelectedUnitCollection().Count < 1)
                return;

            if (Common.ShowMessage("是否確定刪除所選區域？", message.MessageType.OkCancel) == DialogResult.OK)
            {
                // Runs before RemoveSelectedUnit, while the selected collection still holds the
                // boxes.
                aCanvas.AddDeleteItemBoxSelected();
                aCanvas.RemoveSelectedUnit();
                aCanvas.InvalidateOptimized();
            }
        }

        private void aCanvas_UnitSelected(object sender, EventArgs e)
        {
            // UnSelect group key from selection
            if (!string.IsNullOrEmpty(FlatCanvas.CurrentGroupKey))
            {
                // When a group key is active, boxes outside that group are dropped from the
                // selection, so property and price edits only reach boxes of the group.
                bool pUnselectFlag = false;
                IEnumerable<DrawItemBox> pItemBoxCollection = aCanvas.GetSelectedUnitCollection().Select((_Unit) => _Unit as DrawItemBox);
                foreach (DrawItemBox pItemBox in pItemBoxCollection)
                {
                    if (!FlatCanvas.IsGroupKey(pItemBox))
                    {
                        aCanvas.UnselectUnit(pItemBox);
                        pUnselectFlag = true;
                    }
                }

                // Refresh
                if(pUnselectFlag)
                {
                    // The selection area is recomputed only when something was actually dropped.
                    aCanvas.RefreshSelectedArea();
                }
            }

            // One box edits its Info directly; several boxes are given as an array so the grid
            // edits shared values; none clears the grid.
            if (aCanvas.GetSelectedUnitCollection().Count == 1)
            {
                aProperty.SelectedObject = (aCanvas.GetSelectedUnitCollection()[0] as DrawItemBox).Info;
            }
            else if (aCanvas.GetSelectedUnitCollection().Count > 1)
            {
                IEnumerable<DrawItemBox.BoxInfo> pInfoCollection = aCanvas.GetSelectedUnitCollection().Select((_Unit) => (_Unit as DrawItemBox).Info);

                aProperty.SelectedObjects = pInfoCollection.ToArray();
            }
            else
            {
                aProperty.SelectedObject = null;
            }



            // _Loading keeps the rent and rate inputs' change handlers from writing the values
            // just loaded back into every selected box.
            _Loading = true;
            RefreshPaidTypePrice();
            RefreshPriceRate();
            _Loading = false;

            // Selecting a unit can start or end a selection, so refresh is paused or resumed to
            // match.
            CheckInSelection();
        }

        private void aProperty_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // A property change can alter captions or size, so the canvas is repainted.
            aCanvas.InvalidateOptimized();
        }

        private void aSave_Click(object sender, EventArgs e)
        {
            // Only a successful SaveData clears _AskClose and closes; on failure the form stays
            // open with its unsaved layout.
            if (Common.ShowMessage("是否確定儲存？", message.MessageType.OkCancel) == DialogResult.OK)
            {
                if (aCanvas.SaveData())
                {
                    Common.ShowMessage("平面圖已儲存。", message.MessageType.Information);
                    // Cleared before Close so FormClosing does not ask again.
                    _AskClose = false;
                    this.Close();
                }
                else
                {
                    Common.ShowMessage("儲存時發生錯誤！。", message.MessageType.Error);
                }
            }
        }

        private void FloorPlanForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only design mode sets _AskClose, so closing from the other modes, including the Exit
            // command, is not confirmed.
            if (_AskClose)
            {
                if (Common.ShowMessage("是否確定離開？", message.MessageType.OkCancel) != DialogResult.OK)
                {
                    // Cancelling keeps the form open.
                    e.Cancel = true;
                }
            }
        }

        private void aCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Outside design, hovering a cell shows a hand cursor and puts the cell key in the
            // status bar; empty space restores the default cursor and shows "-".
            if (aCanvas.Setting.CanvasMode != Mode.Design)
            {
                string pHitTest = aCanvas.GetHitTest(new PointF(e.X, e.Y), true); 

                if (string.IsNullOrEmpty(pHitTest))
                {
                    aCanvas.DefaultCursor = Cursors.Default;
                }
                else
                {
                    aCanvas.DefaultCursor = Cursors.Hand;
                }

                if (string.IsNullOrEmpty(pHitTest))
                    aStatusTooltips.Text = "-";
                else
                    aStatusTooltips.Text = string.Format("格內編號︰{0}", pHitTest);
            }
        }

        private void aCanvas_ItemClicked(object sender, ItemClickedArgs e)
        {
            // Held for the whole click so handlers fired by dialogs stay quiet; every return path
            // clears it and calls CheckInSelection.
            _Loading = true;
            // Stays true unless the ViewCustomer callback picks a customer this click, so a replay
            // customer survives only until the following click.
            bool _ClearReplay = true;
            // In design mode nothing happens here beyond clearing _Loading; box editing is handled
            // by selection events instead.
            if (aCanvas.Setting.CanvasMode != Mode.Design)
            {
                DrawItemBox pClickedItem = e.Drawing as DrawItemBox;
                if (pClickedItem != null)
                {
                    // Boxes outside the active group key ignore clicks without touching the
                    // highlight.
                    if (!FlatCanvas.IsGroupKey(pClickedItem))
                    {
                        _Loading = false;
                        CheckInSelection();
                        return;
                    }

                    // Seconds and milliseconds are dropped, e.g. 14:05:37.250 becomes 14:05:00, so
                    // every record written by this click uses a whole-minute time.
                    DateTime pDateTime = Common.DBController.GetSystemDateTime();
                    pDateTime = new DateTime(pDateTime.Year, pDateTime.Month, pDateTime.Day, pDateTime.Hour, pDateTime.Minute, 0);

                    // The cell key under the pointer; it is empty when the click hits the box but
                    // no cell.
                    string pInfoKey = aCanvas.GetHitTest(new PointF(e.Args.X, e.Args.Y), true);
                    long pFloorPlanSrcAutoID = -1;

                    if (pClickedItem.Info.Data != null)
                    {
                        pFloorPlanSrcAutoID = Convert.ToInt64(pClickedItem.Info.Data["fls_auto_id"]);
                    }

                    #region if main key not found older, only cell selection
                    // Not equals
                    if (!string.IsNullOrEmpty(pClickedItem.Info.SubColumnList))
                    {
                        // For boxes with sub columns that do not allow selecting sub-key captions,
                        // clicks on main-key cells are ignored.
                        if (!pClickedItem.Info.AllowSubKeyCaptionSelected)
                        {
							string pMainKey = pInfoKey;
							if (!string.IsNullOrEmpty(pClickedItem.Info.Key))
							{
								// Strips the box key plus one separator character. Example: box
								// key "T1" and cell key "T1.A" give main key "A".
								pMainKey = pInfoKey.Substring(pClickedItem.Info.Key.Length + 1);
							}

							if (pClickedItem.Info.IsMainKey(pMainKey))
							{
								_Loading = false;
								CheckInSelection();
								return;
							}
						}
					}
					#endregion

					#region Special Command                    

					// The previous highlight is kept so it can be restored when an action fails or
					// only shows information. During a two-click operation it is the source cell
					// picked by the first click.
					DrawItemBox _LastBox = aCanvas.LastHighlightBox;
                    string _LastInfo = aCanvas.LastHighlightKey;

					// The new highlight is set at once so the dialogs below and pCaptionInfo see
					// the clicked cell as the target.
					aCanvas.LastHighlightBox = pClickedItem;
                    aCanvas.LastHighlightKey = pInfoKey;
                    aCanvas.InvalidateOptimized();

                    // Builds dialog captions from the caption, the customer's full name with
                    // number, the previous box caption and the clicked box caption. Missing parts
                    // become empty, e.g. no customer gives "caption - : T1 ... T2".
                    Func<string, FlatCanvas.CustomerInfo, string> pCaptionInfo = (pCaption, pCustomer) =>
                    {
                        string pCustomerInfo = "";
                        if (pCustomer != null)
                        {
                            pCustomerInfo = pCustomer.GetFullNameWithNumber();
                        }

                        string pInfo = string.Format("{0} -{1} : {2} 轉到 {3}",
                            pCaption,
                                pCustomerInfo,
                            _LastBox == null ? "" : _LastBox.Info.Caption,
                            aCanvas.LastHighlightBox == null ? "" : aCanvas.LastHighlightBox.Info.Caption
                            );

                        return pInfo;
                    };
                    #endregion

                    // Only left clicks act; other buttons fall through to the common repaint and
                    // cleanup.
                    if (e.Args.Button == MouseButtons.Left)
                    {
                        #region Special Pre-Selection
                        // Cleared when one of the pre-selection cases handles the click, which
                        // skips the two-click logic below.
                        bool pNotAction = true;

						if (aCanvas.LastHighlightBox != null)
                        {
							// Exit and ReportDaily act from whatever box holds those keys, before
							// the section type is considered.
							if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.Exit)
							{
								this.Close();
								pNotAction = false;
							}
							else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ReportDaily)
							{
								FloorPlanDailyReport.OnShowForm("每日報表", aDate.Value.Date, aDate.Value.Date);
								pNotAction = false;
							}
                            else if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.CustomerInfo)
                            {
                                // A customer-info box opens details only when a customer is loaded
                                // into it (id above -1); otherwise the click goes on to the normal
                                // flow.
                                if (FlatCanvas.CustomerInfoDataTableAutoID > -1)
                                {
                                    string pCustomerName = FlatCanvas.GetCustomerName(FlatCanvas.CustomerInfoDataTableAutoID, false);
                                    FlatCanvas.ShowCustomerDetailsForm(
                                        pCustomerName,
                                        aDate.Value.Date, aCanvas.CurrentAutoID, FlatCanvas.CustomerInfoDataTableAutoID
                                        );

                                    aCanvas.InSelection = false;
                                    aCanvas.ClearHighlight();
                                    pNotAction = false;
                                }

                            }
                            else if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.GroupKey)
                            {
                                // A group-key box switches the active group only when the clicked
                                // key is in its comma list and matches exactly. Example: list
                                // "A,B,C" and click "B" sets group "B"; list "A, B" splits into
                                // "A" and " B", so a click on "B" changes nothing.
                                string pBaseColumn = aCanvas.LastHighlightBox.Info.BaseColumnList;
								string pKeyItem = aCanvas.LastHighlightKey;

                                if (!string.IsNullOrEmpty(pBaseColumn))
                                {
                                    List<string> pKeyItemList = new List<string>(pBaseColumn.Split(','));
                                    if (pKeyItemList.Contains(pKeyItem))
                                    {
                                        FlatCanvas.CurrentGroupKey = pKeyItem;
                                        // Stored per floor plan combo index, matching the key read
                                        // back in ShowSelectOnly and
                                        // aFloorPlan_SelectedIndexChanged.
                                        Common.SetRegisterValue("Floorplan", "groupkey-" + aFloorPlan.SelectedIndex.ToString(), pKeyItem);
                                    }
                                }

                                // A pending first click survives a group switch: its source box
                                // and key are restored instead of the group cell.
                                if (aCanvas.InSelection)
                                {
									aCanvas.LastHighlightBox = _LastBox;
									aCanvas.LastHighlightKey = _LastInfo;
								}
								else
								{
									aCanvas.InSelection = false;
									aCanvas.ClearHighlight();
								}

								pNotAction = false;

                            }
						}
                        #endregion

                        if(pNotAction)
						{
							#region Selection of Two Box
							// Proceed
							if (!aCanvas.InSelection)
							{
								// First click: refresh stops while the dialogs below are open and
								// restarts at the end of this branch.
								StopAutoRefresh();
								// An empty key means the click hit a box but no cell; only Table
								// boxes on today's plan then offer a price grid change for the
								// whole box.
								if (string.IsNullOrEmpty(aCanvas.LastHighlightKey))
								{
									if (aCanvas.IsToday())
									{
										if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Table)
										{
											ChineseCharSelection.SelectionItem pSelectionItem = PriceGridEdit.ShowSelectionForm();
											if (pSelectionItem != null)
											{
												if (Common.ShowMessage(string.Format("是否確定轉換牌種？\r\n\r\n枱號︰{0}\r\n牌種︰{1}\r\n\r\n* 所有已埋枱的客戶不會改變牌種",
													pClickedItem.Info.Caption,
													pSelectionItem.Caption
													), message.MessageType.OkCancel) == DialogResult.OK)
												{
													// Updates the PlayPrice rows of this box to the
													// chosen grid; RefreshInit then reloads everything,
													// which also clears the highlight.
													bool pResult = Common.DBController.ExecuteQuery(string.Format("update PlayPrice set plp_prg_auto_id = {0} where plp_fls_auto_id = {1}",
														pSelectionItem.AutoID,
														pClickedItem.Info.AutoID
														));

													RefreshInit();
												}
											}
										}
									}
								}
								else
								{
									// Table, List, Reserve and Rest cells: a free cell on today's
									// plan creates and seats a new customer, and an occupied cell
									// starts a two-click operation.
									if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Table ||
										aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.List ||
										aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Reserve ||
											aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Rest)
									{
										// Availability is checked against the database rather than
										// the canvas's loaded data.
										if (FlatCanvas.CheckCellAvailableByDatabase(pDateTime, aCanvas.CurrentAutoID, aCanvas.LastHighlightBox.Info.Key, aCanvas.LastHighlightKey, aCanvas))
										{
											if (aCanvas.IsToday())
											{
												// Filled by CustomerEdit through ref with the id of
												// the customer it adds.
												long p_new_cus_auto_id = -1;

												// Add new customer
												if (CustomerEdit.ShowEditForm(null, ref p_new_cus_auto_id, true, false))
												{
													// Table Fee
													decimal pTableFee = PriceTableSelection.ShowPriceTable(pCaptionInfo("利是", null), "price_init", "", false, 0, null, p_new_cus_auto_id, true, true);

													// Check Customer Exist
													if (pTableFee != -1)
													{
														// Receives the new play log id from AddKey; the
														// percent from the price dialog is written to that
														// log.
														long plog_auto_id = -1;
														// A price dialog result of -1 means cancel and skips
														// this; the last argument marks the seat as a table
														// seat.
														bool pResult = aCanvas.AddKey(pDateTime, p_new_cus_auto_id, aCanvas.LastHighlightKey, aCanvas.LastHighlightBox, pTableFee, ref plog_auto_id, true);
														if (pResult)
														{
															Helper.SaveCustomerRemark(p_new_cus_auto_id, PriceTableSelection.CustomerRemarkValue);
                                                            Helper.UpdateLogCustomerPercent(plog_auto_id, PriceTableSelection.CustomerPercentValue);
															// Only a successful add reloads the flat data.
															aCanvas.RefreshFlatData();
														}
													}
												}
											}
										}
										else
										{
											// The occupied cell becomes the source; the next click
											// is handled by the else branch below.
											aCanvas.InSelection = !aCanvas.InSelection;
										}

									}
									else if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Shortcut)
									{
										// Shortcut keys ending in "up" or "down" page the list,
										// and the cached cell objects are cleared first. Any other
										// shortcut cell starts a selection only when the
										// availability check fails.
										if (aCanvas.LastHighlightKey.EndsWith("up"))
										{
											aCanvas.LastHighlightBox.Info.CellListObjectList.Clear();
											aCanvas.CustomerShortcutPaging.PreviousPage();
										}
										else if (aCanvas.LastHighlightKey.EndsWith("down"))
										{
											aCanvas.LastHighlightBox.Info.CellListObjectList.Clear();
											aCanvas.CustomerShortcutPaging.NextPage();
										}
										else
										{
											if (FlatCanvas.CheckCellAvailableByDatabase(pDateTime, aCanvas.CurrentAutoID, aCanvas.LastHighlightBox.Info.Key, aCanvas.LastHighlightKey, aCanvas))
											{

											}
											else
											{
												aCanvas.InSelection = !aCanvas.InSelection;
											}
										}
									}
									else if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.CustomerClosed)
									{
										// The closed-customer list pages the same way, and a cell
										// holding a cached object starts a selection.
										if (aCanvas.LastHighlightKey.EndsWith("up"))
										{
											aCanvas.LastHighlightBox.Info.CellListObjectList.Clear();
											aCanvas.PreviousCustomerClosedPage();
										}
										else if (aCanvas.LastHighlightKey.EndsWith("down"))
										{
											aCanvas.LastHighlightBox.Info.CellListObjectList.Clear();
											aCanvas.NextCustomerClosedPage();
										}
										else if (aCanvas.LastHighlightBox.Info.CellListObjectList.ContainsKey(aCanvas.LastHighlightKey))
										{
											aCanvas.InSelection = !aCanvas.InSelection;
										}
										else
										{

										}
									}
									else if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Command)
									{
										// Commands on the first click run only on today's plan;
										// each branch either opens a form directly or arms a
										// follow-up.
										if (aCanvas.IsToday())
										{
											#region Command
											if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ViewLog)
											{
											}
											else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ViewTran)
											{
											}
											else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ViewCustomer)
											{
												// Reset first so a cancelled unpaid list leaves no
												// customer armed.
												_ReplayCustomerAutoID = -1;

												// Show Last Customer
												FlatCanvas.ShowCustomerPlayLogTranUnpaid(
													aDate.Value, aCanvas.CurrentAutoID, false,
													(_CustomerAutoID, _Form) =>
													{
														// The chosen customer is armed for replay, the
														// selection opens, and _ClearReplay is turned off so
														// the end of this handler keeps the id.
														_ReplayCustomerAutoID = _CustomerAutoID;
														_Form.Close();
														aCanvas.InSelection = true;
														_ClearReplay = false;
													});

											}
											else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.CloseAll)
											{

											}
											else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.Total)
											{

											}
											else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.Customer)
											{
												FlatCanvas.ShowSelectCustomerList(aCanvas, aCanvas.CurrentAutoID, aDate.Value, true, Common.GetCommandCaption(CommandType.Customer, false), true);
											}
											else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ViewPlaying)
											{
												FlatCanvas.ShowCustomerPlayList("埋枱客戶", aDate.Value, aCanvas.CurrentAutoID, false);
											}
											else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ReportDaily)
											{
												FloorPlanDailyReport.OnShowForm("每日報表", aDate.Value.Date, aDate.Value.Date);
											}
											else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.Exit)
											{
												this.Close();
											}
											else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.PrintNewCustomerQRCode)
											{
												PrintNewCustomerLog();
											}
                                            else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.PrintTableQRCode)
                                            {
                                                PrintTableLog();
                                            }
											#endregion

											// The command cell is not left as the highlight; the
											// previous highlight comes back.
											aCanvas.LastHighlightBox = _LastBox;
											aCanvas.LastHighlightKey = _LastInfo;
										}
                                    }
								}

								// Restarts refresh; CheckInSelection at the end stops it again if
								// this click opened a selection.
								StartAutoRefresh();
							}
							else
							{
								// Second click with a replay customer armed seats that customer on
								// the clicked cell; the armed id is cleared after one attempt
								// whatever the outcome.
								if (_ReplayCustomerAutoID > -1)
								{
									// Replay the customer picked from the unpaid list onto the selected cell
									decimal pTableFee = PriceTableSelection.ShowPriceTable(pCaptionInfo("利是", null), "price_init", "", false, 0, FlatCanvas.GetCustomerInfoBitmap(pDateTime, aCanvas.CurrentAutoID, _ReplayCustomerAutoID, false), _ReplayCustomerAutoID, true, true);
									// -1 from the price dialog means cancel, so nothing is
									// written.
									if (pTableFee != -1)
									{
										long plog_auto_id = -1;
										bool pResult = aCanvas.AddKey(pDateTime, _ReplayCustomerAutoID, aCanvas.LastHighlightKey, aCanvas.LastHighlightBox, pTableFee, ref plog_auto_id, true);
										if (pResult)
										{
											Helper.SaveCustomerRemark(_ReplayCustomerAutoID, PriceTableSelection.CustomerRemarkValue);
											// The third argument, -1, is where the move path
											// passes the move log id.
											Helper.UpdateLogCustomerPercent(plog_auto_id, PriceTableSelection.CustomerPercentValue, -1);
										}
									}

									_ReplayCustomerAutoID = -1;
								}
								else
								{
									// Normal second click: _LastBox and _LastInfo are the source,
									// and pCustomer is whoever sits on the source cell, possibly
									// null.
									if (_LastBox != null)
									{
										FlatCanvas.CustomerInfo pCustomer = aCanvas.GetCustomerInfo(aCanvas.CurrentAutoID, _LastBox.Info.Key, _LastInfo);

										// On a Shortcut target, a paging key leaves InSelection
										// true, so the final toggle ends the selection. Any other
										// cell sets it false, so the toggle turns it back on with
										// this cell as the new source.
										if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Shortcut)
										{
											if (!(aCanvas.LastHighlightKey.EndsWith("up") ||
												aCanvas.LastHighlightKey.EndsWith("down") ||
												aCanvas.LastHighlightKey.EndsWith("left") ||
												aCanvas.LastHighlightKey.EndsWith("right")))
											{
												aCanvas.InSelection = false;
											}
										}
										else if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.CustomerClosed)
										{
											// A closed-list cell with a cached customer likewise
											// becomes the new source.
											if (aCanvas.LastHighlightBox.Info.CellListObjectList.ContainsKey(aCanvas.LastHighlightKey))
											{
												aCanvas.InSelection = false;
											}
										}
										else if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Table ||
											aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.List ||
											aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Reserve ||
											aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Rest)
										{
											#region Move customer between two cells
											// Clicking the source cell again skips the move, and
											// the final toggle ends the selection.
											if (_LastInfo != aCanvas.LastHighlightKey)
											{
												// The target must be free in the database; an
												// occupied target goes to the else branch and
												// becomes the new source.
												if (FlatCanvas.CheckCellAvailableByDatabase(pDateTime, aCanvas.CurrentAutoID, aCanvas.LastHighlightBox.Info.Key, aCanvas.LastHighlightKey, null))
												{
													// Without a source customer, -1 and an empty name
													// are passed on to the existence check.
													long pLastCustomerAutoID = pCustomer == null ? -1 : pCustomer.AutoID;
													string pLastCustomerName = pCustomer == null ? "" : pCustomer.Name;

													// Gates the move on the source customer check; it is
													// repeated after each price dialog so a change made
													// while the dialog was open is caught.
													bool pCustomerExist = FlatCanvas.CheckCustomerExistOnTable(pDateTime, aCanvas.CurrentAutoID, pLastCustomerAutoID, _LastInfo, _LastBox, pLastCustomerName, true);
													if (pCustomerExist)
													{
														// From the shortcut list the customer is added to
														// the target with AddKey rather than moved, and the
														// fee dialog appears only for Table targets; other
														// types use 0.
														if (_LastBox.Info.SectionType == FloorPlanSectionType.Shortcut)
														{
															if (pCustomer != null)
															{
																bool pIsTable = aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Table;
																decimal pTableFee = pIsTable ? PriceTableSelection.ShowPriceTable(pCaptionInfo("利是", pCustomer), "price_init", "", false, 0, FlatCanvas.GetCustomerInfoBitmap(pDateTime, aCanvas.CurrentAutoID, pLastCustomerAutoID, false), pCustomer.AutoID, true, true) : 0;

																if (pTableFee != -1)
																{
																	pCustomerExist = FlatCanvas.CheckCustomerExistOnTable(pDateTime, aCanvas.CurrentAutoID, pLastCustomerAutoID, _LastInfo, _LastBox, pLastCustomerName, true);
																	if (pCustomerExist)
																	{
																		long plog_auto_id = -1;
																		bool pResult = aCanvas.AddKey(pDateTime, pCustomer.AutoID, aCanvas.LastHighlightKey, aCanvas.LastHighlightBox, pTableFee, ref plog_auto_id, pIsTable);
																		// On failure the highlight returns to the source
																		// before the final toggle clears it.
																		if (!pResult)
																		{
																			aCanvas.LastHighlightBox = _LastBox;
																			aCanvas.LastHighlightKey = _LastInfo;
																		}
																		else if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Table)
																		{
																			Helper.SaveCustomerRemark(pCustomer.AutoID, PriceTableSelection.CustomerRemarkValue);
																			Helper.UpdateLogCustomerPercent(plog_auto_id, PriceTableSelection.CustomerPercentValue, -1);
																		}
																	}
																}
																else
																{
																	aCanvas.LastHighlightBox = _LastBox;
																	aCanvas.LastHighlightKey = _LastInfo;
																}
															}
															else
															{
																aCanvas.LastHighlightBox = _LastBox;
																aCanvas.LastHighlightKey = _LastInfo;
															}
														}
														else
														{
															// Moving within the same box uses MoveKeySameBox and
															// asks for no fee.
															if (_LastBox.Info.AutoID == aCanvas.LastHighlightBox.Info.AutoID)
															{
																// Same box, move only
																if (!aCanvas.MoveKeySameBox(pDateTime, _LastInfo, aCanvas.LastHighlightKey, _LastBox, aCanvas.LastHighlightBox))
																{
																	aCanvas.LastHighlightBox = _LastBox;
																	aCanvas.LastHighlightKey = _LastInfo;
																}
															}
															else
															{
																// Moving between boxes asks for a fee only when the
																// target is a Table.
																bool pIsTable = aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Table;
																decimal pTableFee = pIsTable ? PriceTableSelection.ShowPriceTable(pCaptionInfo("利是", pCustomer), "price_init", "", false, 0, FlatCanvas.GetCustomerInfoBitmap(pDateTime, aCanvas.CurrentAutoID, pLastCustomerAutoID, false), pLastCustomerAutoID, true, true) : 0;

																if (pTableFee != -1)
																{
																	pCustomerExist = FlatCanvas.CheckCustomerExistOnTable(pDateTime, aCanvas.CurrentAutoID, pLastCustomerAutoID, _LastInfo, _LastBox, pLastCustomerName, true);
																	if (pCustomerExist)
																	{
																		bool pResult = false;
																		long pAddLogAutoID = -1;
																		long pMoveLogAutoID = -1;

																		// From the closed-customer list, the cached
																		// CustomerInfo of the source cell is added back with
																		// AddKey rather than moved.
																		if (_LastBox.Info.SectionType == FloorPlanSectionType.CustomerClosed)
																		{
																			// Closed customer comes back
																			if (_LastBox.Info.CellListObjectList.ContainsKey(_LastInfo))
																			{
																				FlatCanvas.CustomerInfo pClosedCustomer = _LastBox.Info.CellListObjectList[_LastInfo] as FlatCanvas.CustomerInfo;
																				if (pClosedCustomer != null)
																				{
																					pResult = aCanvas.AddKey(pDateTime, pClosedCustomer.AutoID, aCanvas.LastHighlightKey, aCanvas.LastHighlightBox, pTableFee, ref pAddLogAutoID, pIsTable);
																				}
																			}
																		}
																		else
																		{
																			// Regular moves need a source customer; without one
																			// pResult stays false and the highlight is restored.
																			if (pCustomer != null)
																				pResult = aCanvas.MoveKey(pDateTime, pCustomer.AutoID, _LastInfo, aCanvas.LastHighlightKey, _LastBox, aCanvas.LastHighlightBox, pTableFee, ref pMoveLogAutoID, pIsTable);
																		}

																		if (!pResult)
																		{
																			aCanvas.LastHighlightBox = _LastBox;
																			aCanvas.LastHighlightKey = _LastInfo;
																		}
																		else if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Table)
																		{
																			Helper.SaveCustomerRemark(pCustomer.AutoID, PriceTableSelection.CustomerRemarkValue);
																			// Only one of the two log ids is filled, depending
																			// on whether the seat was added or moved, and the
																			// percent update is skipped when neither came back.
																			if (pAddLogAutoID > 0 || pMoveLogAutoID > 0)
																			{
																				Helper.UpdateLogCustomerPercent(pAddLogAutoID, PriceTableSelection.CustomerPercentValue, pMoveLogAutoID);
																			}
																		}
																	}
																}
																else
																{
																	aCanvas.LastHighlightBox = _LastBox;
																	aCanvas.LastHighlightKey = _LastInfo;
																}
															}
														}
													}
												}
												else
												{
													// The occupied target becomes the new source after
													// the final toggle turns InSelection back on.
													aCanvas.InSelection = false;
												}
											}
											#endregion
										}
										else if (aCanvas.LastHighlightBox.Info.SectionType == FloorPlanSectionType.Command)
										{
											// A command as the second click acts on the customer
											// of the source cell.
											CommandType pCommandType = Common.GetCommandType(aCanvas.LastHighlightKey);

											// From the closed list, only PrintCustomerQRCode acts
											// here; ViewPaid and PrintInvoice are excluded so they
											// reach the customer-command branch.
											if (_LastBox.Info.SectionType == FloorPlanSectionType.CustomerClosed &&
												pCommandType != CommandType.ViewPaid &&
												pCommandType != CommandType.PrintInvoice)
											{
												if (pCommandType == CommandType.PrintCustomerQRCode)
												{
													if (pCustomer != null)
													{
														PrintCustomerLog(pCustomer.AutoID, pCustomer.Name);
													}
												}
											}
											else if (pCommandType == CommandType.ViewLog ||
												pCommandType == CommandType.ViewTran ||
												pCommandType == CommandType.AddItem ||
												pCommandType == CommandType.AddCarFee ||
												pCommandType == CommandType.ViewPrice ||
												pCommandType == CommandType.ViewLogTran ||
												pCommandType == CommandType.ViewPaid ||
												pCommandType == CommandType.EditCustomer ||
												pCommandType == CommandType.PrintCustomerQRCode ||
												pCommandType == CommandType.PrintInvoice)
											{
												// The customer comes from the source cell; when it
												// is empty, the user picks one from the list, and
												// the command only runs when an id results.
												long pCustomerAutoID = -1;
												string pCustomerName = "";

												if (pCustomer != null)
												{
													pCustomerAutoID = pCustomer.AutoID;
												}
												else
												{
													// If Customer not found, try get selected any customer
													DataRow pSelectedCustomer = FlatCanvas.ShowSelectCustomerList(aCanvas, aCanvas.CurrentAutoID, aDate.Value, false, "選擇客戶", false);
													if (pSelectedCustomer != null)
													{
														pCustomerAutoID = Convert.ToInt64(pSelectedCustomer["_auto_id"]);
														pCustomerName = pSelectedCustomer["cus_name"].ToString();
													}
												}

												if (pCustomerAutoID > -1)
												{
													#region available for operation between two selection
													// Read again for title text; it stays null when the
													// customer was picked from the list instead of a
													// cell.
													FlatCanvas.CustomerInfo pLastCustomerInfo = aCanvas.GetCustomerInfo(aCanvas.CurrentAutoID,  _LastBox.Info.Key, _LastInfo);

													string pNewCustomerTitleInfo = "";

													string pOriCustomerTitleInfo = _LastBox.Info.Caption;
													string pOriCustomerTitleInfo1 = "";

													if (_LastBox != null)
													{
														// The price grid name is appended to the box caption
														// when the grid row exists.
														DataRow pPriceGridRow = aCanvas.FindPriceGridDataRow(_LastBox.Info.Rate.PriceGridAutoID);
														if (pPriceGridRow != null)
														{
															pOriCustomerTitleInfo = string.Format("{0} ({1})", _LastBox.Info.Caption, pPriceGridRow["prg_name"]);
														}
													}

													if (pLastCustomerInfo != null)
													{
														if (pLastCustomerInfo.LastDateTime != null)
														{
															// With a seating time the title becomes "[label
															// HH:mm]   name - box (grid)"; without one it is
															// just "name - box".
															pNewCustomerTitleInfo = string.Format("[埋枱時間︰{0}]   {1} - {2}",
																pLastCustomerInfo.LastDateTime.Value.ToString("HH:mm"),
																pLastCustomerInfo.GetFullNameWithNumber(),
																pOriCustomerTitleInfo
															);

															pOriCustomerTitleInfo1 = string.Format("[埋枱時間︰{0}]   {1}",
																pLastCustomerInfo.LastDateTime.Value.ToString("HH:mm"),
																pLastCustomerInfo.GetFullNameWithNumber()
																);
														}
														else
														{
															pNewCustomerTitleInfo = string.Format("{0} - {1}",
																pLastCustomerInfo.GetFullNameWithNumber(),
																pOriCustomerTitleInfo
															);

															pOriCustomerTitleInfo1 = pLastCustomerInfo.GetFullNameWithNumber();
														}
													}

													if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ViewLog)
													{

													}
													else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ViewTran)
													{
													}
													else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.AddItem)
													{
														// AddItem and AddCarFee need a cell customer with a
														// seating time; a seated check failure shows an
														// error, and a list-picked customer does nothing.
														if (pLastCustomerInfo != null)
														{
															if (pLastCustomerInfo.LastDateTime != null)
															{
																// Arguments are swapped in the format, so the title
																// reads "name - yyyy/MM/dd".
																string pAddItemTitle = string.Format("{1} - {0}", pDateTime.ToString("yyyy/MM/dd"), pLastCustomerInfo.GetFullNameWithNumber());
																FlatCanvas.ShowAddProduct(pDateTime, aCanvas.CurrentAutoID, pCustomerAutoID, pAddItemTitle);
															}
															else
															{
																Common.ShowMessage("此客戶未埋枱！", message.MessageType.Error);
															}
														}
													}
													else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.AddCarFee)
													{
														if (pLastCustomerInfo != null)
														{
															if (pLastCustomerInfo.LastDateTime != null)
															{
																// Here the format gives "fee caption - name", since
																// {1} is the caption.
																string pAddItemTitle = string.Format("{1} - {0}", pLastCustomerInfo.GetFullNameWithNumber(), Common.GetTableFeeCaption(PlayTranType.CarFee));
																FlatCanvas.ShowAddCarFee(pDateTime, aCanvas.CurrentAutoID, pCustomerAutoID, pAddItemTitle);
															}
															else
															{
																Common.ShowMessage("此客戶未埋枱！", message.MessageType.Error);
															}
														}
													}
													else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ViewPrice)
													{
													}
													else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ViewLogTran)
													{
														// After showing details, InSelection true with a
														// null highlight makes the final toggle end the
														// selection cleanly.
														if (pLastCustomerInfo != null)
														{
															FlatCanvas.ShowCustomerDetailsForm(
																pNewCustomerTitleInfo,
																aDate.Value.Date, aCanvas.CurrentAutoID, pCustomerAutoID
																);

															aCanvas.InSelection = true;
															aCanvas.LastHighlightBox = null;
															aCanvas.LastHighlightKey = "";
														}
													}
													else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.ViewPaid)
													{
														// See if closed
														bool pIsCustomerClosed = FlatCanvas.GetIsCustomerClosed(aDate.Value.Date, aCanvas.CurrentAutoID, pCustomerAutoID);

														// The name for the title comes from the cell
														// customer, or from the customer picked in the list.
														string pId = "";
														if (pLastCustomerInfo != null)
														{
															pId = pLastCustomerInfo.Name;
														}
														else
														{
															pId = pCustomerName;
														}

														// Renders a 400 by 800 bitmap; the last argument is
														// true only when the customer is not closed for the
														// day.
														var pBitmapInfo = FlatCanvas.GetCustomerInfoBitmap(aDate.Value.Date, aCanvas.CurrentAutoID, pCustomerAutoID, new Font("Verdana", 10), Color.Black, Color.White, new Size(400, 800), true, pIsCustomerClosed == false);
														CustomerInfoForm.ShowForm(string.Format("{0} - {1}", pId, aDate.Value.Date.Date.ToString("yyyy/MM/dd")), pBitmapInfo);
													}
													else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.EditCustomer)
													{
														// Loads the customer with its listing name; a saved
														// edit reloads flat data and ends the selection.
														DataTable pCustomerDataTable = Common.DBController.Fill(string.Format(@" select Customer.*, lst_name 
																								from [Customer] left join [Listings] on Listings._auto_id = Customer.cus_type
																								where Customer._auto_id = {0}
																								", pCustomerAutoID));

														if (pCustomerDataTable.Rows.Count > 0)
														{
															if (CustomerEdit.ShowEditForm(pCustomerDataTable.Rows[0]))
															{
																aCanvas.RefreshFlatData();
																aCanvas.InSelection = true;
																aCanvas.LastHighlightBox = null;
																aCanvas.LastHighlightKey = "";
															}
														}
													}
													else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.PrintCustomerQRCode)
													{
														// Uses the cell customer's name when present,
														// otherwise the name picked from the list.
														PrintCustomerLog(pCustomerAutoID, pLastCustomerInfo != null ? pLastCustomerInfo.Name : pCustomerName);
													}
													else if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.PrintInvoice)
													{
														// Newest play log first by intime, so the reprint
														// uses the latest visit of the day with its own
														// number and floor plan id.
														DataTable pPlayLogDataTable = Common.DBController.Fill(string.Format(@"select PlayLog.*
                                                                                            from PlayLog
                                                                                            where PlayLog.plog_cus_auto_id={0} and plog_date='{1}'
                                                                                            order by plog_intime desc",
															pCustomerAutoID,
															aDate.Value.ToString("yyyy/MM/dd")
															));

														if (pPlayLogDataTable.Rows.Count > 0)
														{
															int pPlayLogNumber = Convert.ToInt32(pPlayLogDataTable.Rows[0]["plog_number"]);
															long pPlayLogFloorPlanAutoID = Convert.ToInt64(pPlayLogDataTable.Rows[0]["plog_flr_auto_id"]);
															PlayReceipt.ShowReceipt("發票 (重印)", aDate.Value.Date, pPlayLogFloorPlanAutoID, pCustomerAutoID, new List<string>(new string[] { "2" }), pPlayLogNumber, -1, true, false);
														}
													}
													#endregion
												}
											}
											else if (_LastBox.Info.SectionType == FloorPlanSectionType.Table ||
												_LastBox.Info.SectionType == FloorPlanSectionType.List ||
												_LastBox.Info.SectionType == FloorPlanSectionType.Reserve ||
												_LastBox.Info.SectionType == FloorPlanSectionType.Rest)
											{
												// From a seated table-like source, only Close acts,
												// opening the customer's details and ending the
												// selection.
												if (pCustomer != null)
												{
													#region Commands
													if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.Close)
													{
														string pCustomerDetailCaption = string.Format("{0} ({1})", pCustomer.Name, pCustomer.Alias);
														FlatCanvas.ShowCustomerDetailsForm(
															pCustomerDetailCaption,
															aDate.Value.Date, aCanvas.CurrentAutoID, pCustomer.AutoID);

														aCanvas.InSelection = true;
														aCanvas.LastHighlightBox = null;
														aCanvas.LastHighlightKey = "";
													}
													#endregion
												}
												else
												{
													// From an empty table-like source, Open picks a
													// customer and seats them on the source cell, not on
													// the command cell.
													if (Common.GetCommandType(aCanvas.LastHighlightKey) == CommandType.Open)
													{
														DataRow pSelectedCustomer = FlatCanvas.ShowSelectCustomerList(aCanvas, aCanvas.CurrentAutoID, pDateTime, true, "選擇客戶", false);
														if (pSelectedCustomer != null)
														{
															long pSelectedCustomerAutoID = Convert.ToInt64(pSelectedCustomer["_auto_id"]);
															// A fee is asked only when the source is a Table;
															// cancelling (-1) seats nobody.
															decimal pTableFee = _LastBox.Info.SectionType == FloorPlanSectionType.Table ? PriceTableSelection.ShowPriceTable(pCaptionInfo("利是", pCustomer), "price_init", "", false, 0, FlatCanvas.GetCustomerInfoBitmap(pDateTime, aCanvas.CurrentAutoID, -1, false), pSelectedCustomerAutoID, true, true) : 0;

															if (pTableFee != -1)
															{
																long plog_auto_id = -1;
																bool pResult = aCanvas.AddKey(pDateTime, pSelectedCustomerAutoID, _LastInfo, _LastBox, pTableFee, ref plog_auto_id, true);
																if (pResult && _LastBox.Info.SectionType == FloorPlanSectionType.Table)
																{
																	Helper.SaveCustomerRemark(pSelectedCustomerAutoID, PriceTableSelection.CustomerRemarkValue);
																	Helper.UpdateLogCustomerPercent(plog_auto_id, PriceTableSelection.CustomerPercentValue, -1);
																}
															}
														}
													}
												}
											}

											// After any command from a table-like source the
											// highlight is dropped, and the final toggle ends the
											// selection.
											aCanvas.LastHighlightBox = null;
											aCanvas.LastHighlightKey = "";
										}
										else
										{
											// Without a source box the previous state is restored
											// before the toggle below.
											aCanvas.LastHighlightBox = _LastBox;
											aCanvas.LastHighlightKey = _LastInfo;
										}
									}
								}

								// Every second click flips InSelection. A completed action leaves
								// it true, so this ends the selection and clears the highlight.
								// Branches that set it false make this toggle reopen the selection
								// with the clicked cell as the new source.
								aCanvas.InSelection = !aCanvas.InSelection;
								if (!aCanvas.InSelection)
								{
									aCanvas.LastHighlightBox = null;
									aCanvas.LastHighlightKey = "";
								}
							}
							#endregion

							// Runs after both first and second clicks that reached the two-click
							// logic.
							aCanvas.CheckRefreshCustomerPlayLog();
						}
                    }
                }
                else
                {
                    // A click that hits no box item only clears the highlight.
                    aCanvas.ClearHighlight();
                }

                if(_ClearReplay)
                {
                    // Drops an armed replay customer unless it was armed during this click.
                    _ReplayCustomerAutoID = -1;
                }

				// Off today's date no selection may stay open, so other days are view-only for
				// two-click actions.
				if (!aCanvas.IsToday())
				{
					aCanvas.InSelection = false;
				}

				aCanvas.InvalidateOptimized();
                // The calendar caption shows the new highlight key, and the calendar repaints its
                // coloring for it.
                RefreshCalendar();
            }

            _Loading = false;
            // Pauses or resumes refresh to match the selection state this click left behind.
            CheckInSelection();
        }

		/// <summary>
		/// Returns pCurDateTime unchanged and true; the name, alias and the two nullable times are
		/// not consulted.
		/// </summary>
		public static bool GetCloseDateTime(ref DateTime pReturnDateTime, DateTime pCurDateTime, string pName, string pAlias, DateTime? pLastDateTime, DateTime? pNowDateTime)
		{
			pReturnDateTime = pCurDateTime;
            return true;
		}

        /// <summary>
        /// Outside design, an open selection stops auto-refresh so a reload cannot clear the source
        /// cell between the two clicks; StartAutoRefresh does nothing when the timer already runs.
        /// </summary>
        public void CheckInSelection()
        {
            if (aCanvas.Setting.CanvasMode != Mode.Design)
            {
                // Stop refresh if in selection
                if (aCanvas.InSelection)
                {
                    StopAutoRefresh();
                }
                else
                {
                    StartAutoRefresh();
                }
            }
        }

        public void ClearPriceRate()
        {
            // Index 0 is the first row of InitPriceRateInfo, the hourly rate.
            aPriceRateType.SelectedIndex = 0;
            // "n0" formats as a whole number with group separators.
            aPriceRateAmount.SetValue("0", "n0");
            aPriceRateAmount2.SetValue("0", "n0");
        }

        public void RefreshPriceRate()
        {
            // Only the first selected box fills the inputs; with several selected, the others'
            // values are not shown.
            if (aCanvas.GetSelectedUnitCollection().Count > 0)
            {
                DrawItemBox pBox = aCanvas.GetSelectedUnitCollection()[0] as DrawItemBox;
                // Cast to int to match the int _auto_id column of the rate table.
                aPriceRateType.SelectedValue = (int)pBox.Info.Rate.Rate;
                aPriceRateAmount.SetValue(pBox.Info.Rate.Amount.ToString(), "n0");
                aPriceRateAmount2.SetValue(pBox.Info.Rate.Amount2.ToString(), "n0");
                // A box without a grid holds -1, which selects the blank first row.
                aPriceGridSelect.SelectedValue = pBox.Info.Rate.PriceGridAutoID;
            }
            else
            {
                ClearPriceRate();
            }
        }

        public void ClearPaidTypePrice()
        {
            // Each child of aRentPanel is handled as a KeyNumberInput.
            foreach (var pControl in aRentPanel.Controls)
            {
                KeyNumberInput pInput = pControl as KeyNumberInput;
                pInput.Price = 0;
                pInput.Deposit = 0;
            }
        }

        public void RefreshPaidTypePrice()
        {
            // Values are looked up by input AutoID (1 daily, 2 monthly, 3 yearly); ids missing
            // from the box show 0.
            if (aCanvas.GetSelectedUnitCollection().Count > 0)
            {
                DrawItemBox pBox = aCanvas.GetSelectedUnitCollection()[0] as DrawItemBox;
                foreach (var pControl in aRentPanel.Controls)
                {
                    KeyNumberInput pInput = pControl as KeyNumberInput;
                    if (pBox.Info.PaidTypePrice.ContainsKey(pInput.AutoID))
                    {
                        pInput.Price = pBox.Info.PaidTypePrice[pInput.AutoID].Price;
                        pInput.Deposit = pBox.Info.PaidTypePrice[pInput.AutoID].Deposit;
                    }
                    else
                    {
                        pInput.Price = 0;
                        pInput.Deposit = 0;
                    }
                }
            }
            else
            {
                ClearPaidTypePrice();
            }
        }

        public void RefreshData()
        {
            // Refresh is paused so the timer does not fire again during this reload.
            StopAutoRefresh();

            try
            {
				// Reached via the static update event or the timer even after close, so a disposed
				// canvas is skipped.
				if (aCanvas.IsDisposed == false)
				{
					// Reloads the canvas only; the form's own flat and expense tables used by the
					// calendar are refreshed by Init, not here.
					aCanvas.LoadFlatData(aCanvas.CurrentAutoID, aDate.Value);
					aCanvas.LoadCustomerData();
					aCanvas.InvalidateOptimized();

					// Any failure above is swallowed so StartAutoRefresh still runs.
					this.Text = "麻雀館平面圖 - 最後更新︰" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
				}
            }
            catch (Exception)
            {
            }

            StartAutoRefresh();
        }

        /// <summary>
        /// Timer callbacks arrive on a pool thread. Invoke runs RefreshInit on the UI thread and
        /// blocks the timer thread until it finishes. RefreshInit clears the highlight, which is
        /// why the timer is paused while a selection is open.
        /// </summary>
        public void RefreshDataInvoke()
        {
            if (IsDisposed)
                return;

            if (this.InvokeRequired)
            {
                try
                {
                    // Checked again because the form can be disposed between the first check and
                    // Invoke; any exception from Invoke is swallowed.
                    if (IsDisposed)
                        return;

                    this.Invoke((Action)(() =>
                    {
                        RefreshInit();
                        aUpdateStatus.Text = "最後自動更新︰" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    }));
                }
                catch (Exception)
                {

                }
            }
            else
            {
                RefreshInit();
                aUpdateStatus.Text = "最後自動更新︰" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            }
        }

        /// <summary>
        /// On Search Clicked, reload UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aSearch_Click(object sender, EventArgs e)
        {
            // Clears the static customer cache so the reload reads fresh customer data.
            FlatCanvas.ClearCustomerInfo();
            RefreshInit();
        }

        /// <summary>
        /// On Datetime changed
        /// </summary>
        public void DateChangeUpdate()
        {
            // Sets the static date that FlatCanvas works with, then reloads the canvas for it.
            FlatCanvas.Today = aDate.Value.Date;
            FlatCanvas.ClearCustomerInfo();
            RefreshData();
        }

        /// <summary>
        /// On Datetime changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aDate_ValueChanged(object sender, EventArgs e)
        {
            DateChangeUpdate();
        }

        private void aPreviewMonth_Click(object sender, EventArgs e)
        {
            // AddMonths clamps the day, e.g. the 31st minus one month in a 30-day month gives the
            // 30th.
            aCalendar.Date = aCalendar.Date.AddMonths(-1);
            RefreshCalendar();
            aCalendar.Focus();
        }

        private void aNextMonth_Click(object sender, EventArgs e)
        {
            aCalendar.Date = aCalendar.Date.AddMonths(1);
            RefreshCalendar();
            aCalendar.Focus();
        }

        private void aMonthCaption_Click(object sender, EventArgs e)
        {
            // Clicking the month caption returns the calendar to the current month.
            aCalendar.Date = DateTime.Today;
            RefreshCalendar();
            aCalendar.Focus();
        }

        private void aCalendar_OnAfterCellDraw(object sender, EventCalendar.DrawInfoArgs e)
        {
            if (aCanvas.LastHighlightBox != null)
            {
            }
        }

        private void aCalendar_OnBeforeCellDraw(object sender, EventCalendar.DrawInfoArgs e)
        {
            // Colors calendar days for the highlighted cell: a flat rented on that day gets the
            // rent color, and an invoiced expense covering the day paints the paid color over it.
            if (aCanvas.LastHighlightBox != null)
            {
                // With no cell key there is nothing to match, so days keep their default look.
                if (!string.IsNullOrEmpty(aCanvas.LastHighlightKey))
                {
                    // Flat
                    _AllFlatDataView.RowFilter = string.Format("flat_code = '{1}' and '{0}' >= flat_startdate and '{0}' <= flat_enddate",
                        e.Date.ToString("yyyy/MM/dd"),
                        aCanvas.LastHighlightKey.Replace("'", "''")
                        );

                    // Dates are compared as "yyyy/MM/dd" literals that the DataView converts to
                    // the column type; quotes in the key are doubled, so "A'1" becomes "A''1".
                    if (_AllFlatDataView.Count > 0)
                    {
                        e.G.FillRectangle(new SolidBrush(_RentColor), e.Area);

                        // Only the first matching flat is used for the expense lookup.
                        long pExpenseFlatAutoID = Convert.ToInt64(_AllFlatDataView[0]["_auto_id"]);

                        _AllFloorPlanExpenseDataView.RowFilter = string.Format("flx_flat_auto_id = {1} and '{0}' >= flx_datetime and '{0}' <= flx_enddatetime",
                            e.Date.ToString("yyyy/MM/dd"),
                            pExpenseFlatAutoID
                            );

                        if (_AllFloorPlanExpenseDataView.Count > 0)
                        {
                            // Painted after the rent fill, so paid overrides rented for the same
                            // day.
                            e.G.FillRectangle(new SolidBrush(_PaidRentColor), e.Area);
                        }
                    }
                }
            }
        }
        #endregion

        private void aSizeAdd_Click(object sender, EventArgs e)
        {
            // Vertical boxes grow in width and others in height, to the first list size larger
            // than the current one; a box at 500 or more is unchanged.
            aCanvas.GetSelectedUnitCollection().ForEach((_Unit) =>
            {
                DrawItemBox pBox = _Unit as DrawItemBox;
                foreach (int pSize in _SizeList)
                {
                    if (pBox.Info.IsVertical)
                    {
                        if (pBox.CanvasSize.Width < pSize)
                        {
                            pBox.CanvasSize = new SizeF(pSize, pBox.CanvasSize.Height);
                            // break stops at the first larger size, so each click advances one
                            // step.
                            break;
                        }
                    }
                    else
                    {
                        if (pBox.CanvasSize.Height < pSize)
                        {
                            pBox.CanvasSize = new SizeF(pBox.CanvasSize.Width, pSize);
                            break;
                        }
                    }
                }
            });

            aCanvas.RefreshSelectedArea();
            aCanvas.InvalidateOptimized();
        }

        private void aSizeDelete_Click(object sender, EventArgs e)
        {
            aCanvas.GetSelectedUnitCollection().ForEach((_Unit) =>
            {
                DrawItemBox pBox = _Unit as DrawItemBox;
                // A reversed copy is searched so the first hit is the largest size below the
                // current one. Example: 120 becomes 100, 55 becomes 50, 50 is unchanged, 600
                // becomes 500.
                int[] pSizeList = new int[_SizeList.Count];
                _SizeList.CopyTo(pSizeList);
                Array.Reverse(pSizeList);

                foreach (int pSize in pSizeList)
                {
                    if (pBox.Info.IsVertical)
                    {
                        if (pBox.CanvasSize.Width > pSize)
                        {
                            pBox.CanvasSize = new SizeF(pSize, pBox.CanvasSize.Height);
                            break;
                        }
                    }
                    else
                    {
                        if (pBox.CanvasSize.Height > pSize)
                        {
                            pBox.CanvasSize = new SizeF(pBox.CanvasSize.Width, pSize);
                            break;
                        }
                    }
                }
            });

            aCanvas.RefreshSelectedArea();
            aCanvas.InvalidateOptimized();
        }

        private void aFloorPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while Init assigns SelectedValue, which would otherwise start another
            // RefreshInit.
            if(_Loading)
                return;

            // Restores the group key saved for the new combo position before reloading.
            FlatCanvas.CurrentGroupKey = Common.GetRegisterValue("Floorplan", "groupkey-" + aFloorPlan.SelectedIndex.ToString(), "");
            FlatCanvas.ClearCustomerInfo();
            RefreshInit();
            // Remembers the chosen index in the registry under "index".
            Common.SetRegisterValue("Floorplan", "index", aFloorPlan.SelectedIndex.ToString());
        }

        public void RefreshInit()
        {
            // GetComboID falls back to -1 when nothing is selected; the combo text becomes the
            // caption.
            Init(aFloorPlan.Text, Common.GetComboID(aFloorPlan, -1), aDate.Value.Date);
            // Init leaves the old highlight objects, which belong to the previous load, so they
            // are cleared here.
            aCanvas.LastHighlightBox = null;
            aCanvas.LastHighlightKey = "";
            RefreshCalendar();
        }

        public void InitRentInfo()
        {
            // AutoIDs 1, 2 and 3 are the keys into each box's PaidTypePrice dictionary.
            KeyNumberInput pDaily = new KeyNumberInput()
            {
                AutoID = 1L,
                Caption = Common.GetPaidTypeCaption(PaidType.Daily),
                Price = 0,
                Deposit = 0,
                Dock = DockStyle.Top
            };
            KeyNumberInput pMonthly = new KeyNumberInput()
            {
                AutoID = 2L,
                Caption = Common.GetPaidTypeCaption(PaidType.Monthly),
                Price = 0,
                Deposit = 0,
                Dock = DockStyle.Top
            };
            KeyNumberInput pYearly = new KeyNumberInput()
            {
                AutoID = 3L,
                Caption = Common.GetPaidTypeCaption(PaidType.Yearly),
                Price = 0,
                Deposit = 0,
                Dock = DockStyle.Top
            };

            // All three inputs share one handler that writes every input into the selected boxes.
            pDaily.OnValueChange += OnInputOnValueChange;
            pMonthly.OnValueChange += OnInputOnValueChange;
            pYearly.OnValueChange += OnInputOnValueChange;

            aRentPanel.Controls.Add(pDaily);
            aRentPanel.Controls.Add(pMonthly);
            aRentPanel.Controls.Add(pYearly);

            // Top-docked controls are laid out from the back of the z-order; sending Monthly and
            // then Daily to the back orders them Daily, Monthly, Yearly from the top.
            pMonthly.SendToBack();
            pDaily.SendToBack();
        }

        public void InitPriceGridInfo()
        {
            // Only enabled grids are listed, ordered by index and name.
            DataTable pDataTable = Common.DBController.Fill("select * from PlayPriceGrid where prg_enabled=1 order by prg_index, prg_name ");

            // A blank row with id -1 is inserted at the top so a box without a grid
            // (PriceGridAutoID -1) can be shown and chosen.
            DataRow pRow = pDataTable.NewRow();
            pRow["_auto_id"] = -1;
            pRow["prg_name"] = "";
            pRow["prg_index"] = -1;
            pRow["prg_enabled"] = 1;
            pDataTable.Rows.InsertAt(pRow, 0);

            aPriceGridSelect.DisplayMember = "prg_name";
            aPriceGridSelect.ValueMember = "_auto_id";
            aPriceGridSelect.DataSource = pDataTable;
        }

        public void InitPriceRateInfo()
        {
            // An in-memory table of the three rate kinds; row order fixes index 0 as hourly for
            // ClearPriceRate.
            DataTable pDataTable = new DataTable();
            pDataTable.Columns.Add("_auto_id", typeof(int));
            pDataTable.Columns.Add("name", typeof(string));
            pDataTable.Rows.Add(new object[] { (int)PriceRate.Hour, "每小時" });
            pDataTable.Rows.Add(new object[] { (int)PriceRate.Previous, "保留上張檯" });
            pDataTable.Rows.Add(new object[] { (int)PriceRate.None, "不計金額" });

            aPriceRateType.DisplayMember = "name";
            aPriceRateType.ValueMember = "_auto_id";
            aPriceRateType.DataSource = pDataTable;
            aPriceRateType.SelectedIndex = 0;
        }

        private void OnInputOnValueChange(object sender, EventArgs e)
        {

            // Ignored while values are loaded from a box, so loading does not write them straight
            // back.
            if (_Loading)
                return;

            if (aCanvas.GetSelectedUnitCollection().Count > 0)
            {
                // All three inputs' values overwrite every selected box's entries. Example: two
                // boxes selected and the monthly price set to 500 give both boxes key 2 at 500,
                // and keys 1 and 3 take whatever those inputs show.
                aCanvas.GetSelectedUnitCollection().ForEach((_Unit) =>
                {
                    foreach (var pControl in aRentPanel.Controls)
                    {
                        DrawItemBox pBox = _Unit as DrawItemBox;
                        KeyNumberInput pInput = pControl as KeyNumberInput;
                        pBox.Info.PaidTypePrice[pInput.AutoID] = new DrawItemBox.BoxInfoPrice
                        {
                            Price = pInput.Price,
                            Deposit = pInput.Deposit
                        };
                    }
                });
            }
        }

        private void aRentDockPanel_Click(object sender, EventArgs e)
        {

        }

        private void aCopy_Click(object sender, EventArgs e)
        {
            if (aCanvas.GetSelectedUnitCollection().Count > 0)
            {
                // Copies are collected first and added afterwards, so AddUnit runs only after the
                // ForEach over the selected collection has finished.
                List<DrawItemBox> _List = new List<DrawItemBox>();
                aCanvas.GetSelectedUnitCollection().ForEach((_Unit) =>
                {
                    DrawItemBox pBox = _Unit as DrawItemBox;
                    DrawItemBox pNewBox = new DrawItemBox();
                    pNewBox.Info = pBox.Info.Clone();
                    // The copy's key is blanked so it does not carry the source box's key.
                    pNewBox.Info.Key = "";
                    pNewBox.CanvasSize = pBox.CanvasSize;
                    _List.Add(pNewBox);
                });

                _List.ForEach((_Unit) =>
                {
                    aCanvas.AddUnit(_Unit, true, false);
                });

                aCanvas.UpdateUnitMainHeaderColor();
                aCanvas.InvalidateOptimized();
            }
        }

        private void aImport_Click(object sender, EventArgs e)
        {
            // Only .flr files that already exist can be picked; ImportFrom gets the full path.
            using (OpenFileDialog pDialog = new OpenFileDialog())
            {
                pDialog.Filter = @"Floor Plan File (*.flr)|*.flr";
                pDialog.CheckFileExists = true;

                if (pDialog.ShowDialog() == DialogResult.OK)
                {
                    aCanvas.ImportFrom(pDialog.FileName);
                }
            }
        }

        private void aExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog pDialog = new SaveFileDialog())
            {
                pDialog.Filter = @"Floor Plan File (*.flr)|*.flr";
                pDialog.OverwritePrompt = true;

                if (pDialog.ShowDialog() == DialogResult.OK)
                {
                    // The save dialog has already confirmed the overwrite; the old file is deleted
                    // before ExportTo writes the new one.
                    if (File.Exists(pDialog.FileName))
                    {
                        File.Delete(pDialog.FileName);
                    }

                    aCanvas.ExportTo(pDialog.FileName);
                }
            }
        }

        private void aClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form only when it was shown modally; FormClosing
            // still asks for confirmation in design mode.
            this.DialogResult = DialogResult.Cancel;
        }

        private void aCanvas_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click on empty canvas ends any pending selection and clears the highlight.
            if (e.Button == MouseButtons.Left)
            {
                DrawItemBox pBox = aCanvas.GetHitTestBox((PointF)e.Location);
                if (pBox == null)
                {
                    aCanvas.LastHighlightBox = null;
                    aCanvas.LastHighlightKey = "";
                    aCanvas.InSelection = false;
                    aCanvas.InvalidateOptimized();
                }
            }
            // Runs for every click so auto-refresh resumes once the selection is gone.
            CheckInSelection();
        }

        public PriceRate GetPriceRate()
        {
            // Falls back to enum value 1 when no row is selected.
            return (PriceRate)Common.GetComboID(aPriceRateType, 1);
        }

        private void aPriceRateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Previous and None ignore the amounts, so both amount fields are disabled; this runs
            // even while loading so the enable state follows the loaded box.
            if (GetPriceRate() == PriceRate.Previous || GetPriceRate() == PriceRate.None)
            {
                aPriceRateAmount.Enabled = false;
                aPriceRateAmount2.Enabled = false;
            }
            else
            {
                aPriceRateAmount.Enabled = true;
                aPriceRateAmount2.Enabled = true;
            }

            if (_Loading)
                return;

            UpdatePriceRate();
        }

        private void aPriceRateAmount_TextChanged(object sender, EventArgs e)
        {
            // Both amount fields share this handler.
            if (_Loading)
                return;

            UpdatePriceRate();
        }

        private void UpdatePriceRate()
        {
            // All four rate values are copied to every selected box, so changing one field also
            // sets the other three on each box to what the inputs show.
            if (aCanvas.GetSelectedUnitCollection().Count > 0)
            {
                aCanvas.GetSelectedUnitCollection().ForEach((_Unit) =>
                {
                    DrawItemBox pBox = _Unit as DrawItemBox;
                    pBox.Info.Rate.Rate = GetPriceRate();
                    pBox.Info.Rate.Amount = aPriceRateAmount.GetValue();
                    pBox.Info.Rate.Amount2 = aPriceRateAmount2.GetValue();
                    // The blank grid row gives -1, the default used when nothing is selected.
                    pBox.Info.Rate.PriceGridAutoID = Common.GetComboID(aPriceGridSelect, -1);
                });
            }
        }

        private void aPriceGridSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading)
                return;

            UpdatePriceRate();
            // Repaint because the grid choice affects what the box shows.
            aCanvas.InvalidateOptimized();
        }

        private void aChangeDate_Click(object sender, EventArgs e)
        {
            // A one-way unlock: the date stays editable and the button stays disabled for the rest
            // of the form's life.
            aChangeDate.Enabled = false;
            aDate.Enabled = true;
        }

        private void aInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the constructor fills the combo.
            if (_Loading)
                return;

            if (_RefreshTimer != null)
            {
                int pSelectedInterval = GetSelectedInterval();
                // Reschedules from now, e.g. switching to 10 seconds makes the next reload 10 s
                // later and every 10 s after.
                _RefreshTimer.Change(pSelectedInterval * 1000, pSelectedInterval * 1000);
            }
        }

        private void aShowLog_Click(object sender, EventArgs e)
        {
            DateTime pBackDate = aDate.Value.Date;
            // The day is a half-open range from midnight up to, but not including, the next
            // midnight, so every timestamp of the picked day is included exactly once.
            string pQuery = string.Format(
@"
select Customer.cus_name, PlayLogTimeLog.*
, PlayLogTime.*
from PlayLogTimeLog
left join PlayLogTime on PlayLogTime._auto_id = PlayLogTimeLog.tlog_ptime_auto_id
left join PlayLog on PlayLog._auto_id = PlayLogTime.ptime_plog_auto_id
left join Customer on Customer._auto_id = PlayLog.plog_cus_auto_id
where tlog_timestamp >= '{0}' and tlog_timestamp < '{1}'
order by tlog_timestamp
",
                pBackDate.ToString("yyyy/MM/dd"),
                 pBackDate.AddDays(1).ToString("yyyy/MM/dd")
                );

            DataTable pDataTable = Common.DBController.Fill(pQuery);
            // Shows the raw rows in a generic grid with no further processing.
            Common.ShowGrid(new DataView(pDataTable));
        }

        private void aPrintCustomerLog_Click(object sender, EventArgs e)
        {
            PrintNewCustomerLog();
        }

        private static void PrintNewCustomerLog()
        {
            // Creates a placeholder customer first; the QR code is shown only when an id above -1
            // comes back.
            long pNewCustomerAutoID = Helper.AddCustomer("新客", "", "", false, 0);
            if (pNewCustomerAutoID > -1)
                PlayReceiptQRCode.ShowCustomerQRCode(pNewCustomerAutoID);
        }

        static private void PrintCustomerLog(long pCustomerAutoID, string pName)
        {
            // Confirms with the customer's name before showing the QR code.
            if (Common.ShowMessage(string.Format(@"是否列印 [{0}] 入場紙？", pName), message.MessageType.OkCancel) == DialogResult.OK)
            {
                PlayReceiptQRCode.ShowCustomerQRCode(pCustomerAutoID);
            }
        }

        private void aPrintTableLog_Click(object sender, EventArgs e)
        {
            PrintTableLog();
        }

        private void PrintTableLog()
        {
            // Lists the tables of the current floor plan; the dialog is disposed when the using
            // block ends.
            using (FloorplanSelectionForm pForm = new FloorplanSelectionForm())
            {
                pForm.LoadTableList("請選擇枱號", aCanvas.CurrentAutoID);
                if(pForm.ShowDialog() == DialogResult.OK)
                {

                }
            }
        }

        private void aGroupList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while RefreshGroupList rebuilds the combo.
            if (_LoadingGroupList)
                return;

            if(aGroupList.SelectedItem != null)
            {
                FlatCanvas.CurrentGroupKey = aGroupList.SelectedItem.ToString();
                // The selection is cleared because selection is limited to the active group, and
                // the old selection may fall outside it.
                aCanvas.ClearSelected();
                aCanvas.RefreshSelectedArea();
                aCanvas.Invalidate();
            }
        }

        private void aGroupListRefresh_Click(object sender, EventArgs e)
        {
            RefreshGroupList();
        }

        public void MoveCells(PointF pOffset)
        {
            // Skipped while loading; otherwise it shifts each selected box by the offset, then
            // recomputes the selection area and repaints.
            if (_Loading)
                return;

            if (aCanvas.GetSelectedUnitCollection().Count > 0)
            {
                aCanvas.GetSelectedUnitCollection().ForEach((_Unit) =>
                {
                    DrawItemBox pBox = _Unit as DrawItemBox;
                    // Example: a box at (100, 40) moved up by 5 gives (100, 35).
                    pBox.CanvasLocation = new PointF(pBox.CanvasLocation.X + pOffset.X, pBox.CanvasLocation.Y + pOffset.Y);
                });
            }

            aCanvas.RefreshSelectedArea();
            aCanvas.InvalidateOptimized();
        }

        public void AlignCells(bool pAlignLeft, bool pAlignRight, bool pAlignTop, bool pAlignBottom)
        {
            if (_Loading)
                return;

            if (aCanvas.GetSelectedUnitCollection().Count > 0)
            {
                // The first box in the selected collection is the anchor; every other box lines up
                // with one edge of it.
                bool _IsFirst = true;
                DrawItemBox _FirstBox = null;

                aCanvas.GetSelectedUnitCollection().ForEach((_Unit) =>
                {
                    DrawItemBox pBox = _Unit as DrawItemBox;
                    if (_IsFirst)
                    {
                        _FirstBox = pBox;
                        _IsFirst = false;
                    }
                    else
                    {
                        if (_FirstBox != null)
                        {
                            // Only the first true flag is used, in the order left, top, right,
                            // bottom. Right alignment keeps right edges equal, e.g. an anchor at X
                            // 100 with width 200 puts an 80-wide box at X 220.
                            if (pAlignLeft)
                                pBox.CanvasLocation = new PointF(_FirstBox.CanvasArea.X, pBox.CanvasArea.Y);
                            else if (pAlignTop)
                                pBox.CanvasLocation = new PointF(pBox.CanvasArea.X, _FirstBox.CanvasArea.Y);
                            else if (pAlignRight)
                                pBox.CanvasLocation = new PointF(_FirstBox.CanvasArea.Right - pBox.CanvasArea.Width, pBox.CanvasArea.Y);
                            else if (pAlignBottom)
                                pBox.CanvasLocation = new PointF(pBox.CanvasArea.X, _FirstBox.CanvasArea.Bottom - pBox.CanvasArea.Height);
                        }
                    }
                });
            }

            aCanvas.RefreshSelectedArea();
            aCanvas.InvalidateOptimized();
        }

        private void OnCellButtonClicked(object sender, EventArgs e)
        {
            // All eight layout buttons share this handler; sender tells them apart, and a move is
            // 5 canvas units per click.
            float pFloatPoint = 5.0f;
            if (sender == aMoveLeft)
            {
                MoveCells(new PointF(pFloatPoint * -1, 0));
            }
            else if (sender == aMoveRight)
            {
                MoveCells(new PointF(pFloatPoint * 1, 0));
            }
            else if (sender == aMoveUp)
            {
                MoveCells(new PointF(0, pFloatPoint * -1));
            }
            else if (sender == aMoveDown)
            {
                MoveCells(new PointF(0, pFloatPoint * 1));
            }
            else if (sender == aAlignLeft)
            {
                AlignCells(true, false, false, false);
            }
            else if (sender == aAlignRight)
            {
                AlignCells(false, true, false, false);
            }
            else if (sender == aAlignTop)
            {
                AlignCells(false, false, true, false);
            }
            else if (sender == aAlignDown)
            {
                AlignCells(false, false, false, true);
            }
        }

        private void FloorPlanForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused canvas; the key name,
            // such as "F5", is looked up in the map from LoadFunctionKey.
            if (_FunctionKeyList.ContainsKey(e.KeyCode.ToString()))
            {
                string pCommandValue = _FunctionKeyList[e.KeyCode.ToString()];

                // Only the new-customer QR command is handled; other mapped command names do
                // nothing here.
                if(pCommandValue == CommandType.PrintNewCustomerQRCode.ToString())
                {
                    PrintNewCustomerLog();
                }
            }
        }
    }
}
