/*
 * Runs fee generation in the background and shows its progress. The user, or a caller through
 * Start and AutoStart, picks a building and a date range. StartGenerate locks the inputs and
 * passes them to a RulesGeneration instance that works on its own thread. That instance's events
 * feed AddLog, which moves each call onto the UI thread and appends a line to the read-only log
 * box. When the whole range is done, the log is saved to a timestamped file, and then either the
 * inputs are unlocked or the form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Message = IxraFen.General.Message;

namespace rental.Master
{
    public partial class RulesGenerateForm : Form
    {
        /// <summary>
        /// One generator is reused for every run. Its handlers are attached once in the
        /// constructor, and Init resets its inputs before each run.
        /// </summary>
        RulesGeneration _Rules = new RulesGeneration();
        public Boolean MinForm = false;
        public Boolean AutoStart = false;
        public Boolean CloseIfNoRecord = false;
        /// <summary>
        /// Set just before the form closes itself, so that FormClosing skips its running-thread
        /// check and prompt.
        /// </summary>
        public Boolean MustClose = false;
        /// <summary>
        /// Set by DisableButton. While it is true, the completion handler leaves the start button
        /// and the inputs disabled after a run.
        /// </summary>
        public Boolean IsDisableButton = false;
        /// <summary>
        /// Passed to RulesGeneration.Init, which casts it to int to filter on Flat.flat_type.
        /// </summary>
        public EventType Type = EventType.Flat;

        public RulesGenerateForm()
        {
            InitializeComponent();

            // This assignment also fires aDate_ValueChanged, so the end date starts as today as
            // well.
            aDate.Value = DateTime.Now.Date;

            LoadBuilding();

            // Raised from the worker thread once for each day processed, so the combo box is read
            // inside Invoke. Index 0 is the inserted all-buildings row, which is logged as 所有.
            _Rules.OnInit += (sender, e) =>
            {
                try
                {
                    if (InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            if (aArea.SelectedIndex == 0) AddLog(String.Format("開始生成: {0} {1}", _Rules.GenerateDate.ToString("yyyy/MM/dd"), "所有"), false);
                            else AddLog(String.Format("開始生成: {0} {1}", _Rules.GenerateDate.ToString("yyyy/MM/dd"), aArea.Text), false);
                        }));
                    }
                    else
                    {
                        if (aArea.SelectedIndex == 0) AddLog(String.Format("開始生成: {0} {1}", _Rules.GenerateDate.ToString("yyyy/MM/dd"), "所有"), false);
                        else AddLog(String.Format("開始生成: {0} {1}", _Rules.GenerateDate.ToString("yyyy/MM/dd"), aArea.Text), false);
                    }
                }
                catch (Exception)
                {
                }
            };

            // These handlers call AddLog directly, because AddLog does its own marshalling.
            // TotalCount covers only the current day.
            _Rules.OnStarted += (sender, e) =>
            {
                AddLog(String.Format("共有 {0} 筆記錄。", _Rules.TotalCount), false);
            };

            _Rules.OnGenerating += (sender, e) =>
            {

            };

            _Rules.OnGenerated += (sender, e) =>
            {
                AddLog(String.Format("[生成] {0} - {1} {2} {3} {4}", e.ExpenseName, e.Building, e.Number, e.Floor, e.Block), false);
            };

            _Rules.OnError += (sender, e) =>
            {
                AddLog(String.Format("[發生錯誤] {0}", e.Error), false);
            };

            _Rules.OnFinish += (sender, e) =>
            {
                // TotalCountGenerated is reset only when a range starts, so on a multi-day run
                // this shows the running total, not the day's count.
                AddLog(String.Format("已經完成生成，共有 {0} 筆記錄生成。", _Rules.TotalCountGenerated), false);
                AddLog("------------------------------------------", true);
            };

            // When raised from the worker, the handler works inside Invoke. It saves the log, then
            // either closes the form, with MustClose set so FormClosing does not prompt, or
            // unlocks the controls.
            _Rules.OnAllCompleted += (sender, e) =>
            {
                try
                {
                    if (InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            Common.SaveFile(String.Format("log\\log_{0}.txt", DateTime.Now.ToString("yyyyMMdd_HHmmss")), aLog.Text);

                            if (CloseIfNoRecord)
                            {
                                MustClose = true;
                                this.Close();
                            }
                            else
                            {
                                aStart.Enabled = !IsDisableButton;
                                aClose.Enabled = true;
                                aArea.Enabled = !IsDisableButton;
                                aDate.Enabled = !IsDisableButton;
                                aEndDate.Enabled = !IsDisableButton;  

                                if (MinForm)
                                {
                                    this.WindowState = FormWindowState.Normal;
                                }
                            }
                        }));
                    }
                    else
                    {
                       
                    }
                }
                catch (Exception)
                {
                }            
            };
        }     
 
        /// <summary>
        /// Car mode hides the building picker and switches the remark to vehicles. The picker's
        /// value stays on the all-buildings row unless Start selects another.
        /// </summary>
        public void LoadEventType(EventType pType)
        {
            Type = pType;

            if (pType == EventType.Car)
            {
                aArea.Visible = false;
                aAreaCaption.Visible = false;

                aRemark.Text = "此生成將依據在車輛內的「自動生成費用」設定。請在車輛內設定所需費用。";
            }
        }

        /// <summary>
        /// Loads enabled buildings sorted by name and inserts a 全部 row with _auto_id -1 at the top.
        /// RulesGeneration treats -1 as no building filter.
        /// </summary>
        void LoadBuilding()
        {
            DataTable dt = Common.DBController.Fill("select * from [Building] where blg_enabled=1 order by blg_name");
            DataRow dr = dt.NewRow();
            dr["_auto_id"] = -1;
            dr["blg_name"] = "全部";
            dt.Rows.InsertAt(dr, 0);

            aArea.DataSource = dt;
            aArea.ValueMember = "_auto_id";
            aArea.DisplayMember = "blg_name";
            aArea.SelectedIndex = 0;
        }

        public void DisableButton()
        {
            IsDisableButton = true;

            aArea.Enabled = false;
            aDate.Enabled = false;
            aEndDate.Enabled = false;  
        }

        /// <summary>
        /// Can be called from any thread; off the UI thread it calls itself again through Invoke.
        /// With pNoTime the format uses only {1}, so the time is left out. Otherwise a line looks
        /// like "[14:05] - 共有 3 筆記錄。".
        /// </summary>
        void AddLog(string pMessage, Boolean pNoTime =false)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new Action<string, Boolean>(AddLog), new object[] { pMessage, pNoTime });
                    return;
                }

                if (pNoTime) aLog.AppendText(String.Format("{1}", DateTime.Now.ToString("HH:mm"), pMessage) + "\r\n");
                else aLog.AppendText(String.Format("[{0}] - {1}", DateTime.Now.ToString("HH:mm"), pMessage) + "\r\n");


                aLog.SelectionStart = aLog.Text.Length;
            }
            catch (Exception)
            {
            }                              
        }

        /// <summary>
        /// Presets a run before the form is shown; generation starts in the Shown handler. The end
        /// date must be set after the start date, because setting aDate overwrites aEndDate.
        /// </summary>
        public void Start(DateTime pDate, DateTime pEndDate, long pBuildingAutoID)
        {
            aDate.Value = pDate;
            aEndDate.Value = pEndDate;
            aArea.SelectedValue = pBuildingAutoID;
            AutoStart = true;
        }

        private void aStart_Click(object sender, EventArgs e)
        {
            if (Common.ShowMessage("是否確定開始生成？", Message.MessageType.YESNO) == DialogResult.OK)
            {
                StartGenerate();
            }                
        }

        /// <summary>
        /// The inputs are locked before Init reads them, and the OnAllCompleted handler unlocks
        /// them. Init must come before StartThread.
        /// </summary>
        void StartGenerate()
        {
            if (MinForm) this.WindowState = FormWindowState.Minimized;
            aStart.Enabled = false;
            aClose.Enabled = false;
            aArea.Enabled = false;
            aDate.Enabled = false;
            aEndDate.Enabled = false;

            _Rules.Init(aDate.Value, aEndDate.Value, Type, (long)aArea.SelectedValue);

            _Rules.StartThread();
        }

        /// <summary>
        /// If the worker has not stopped, the user is asked what to do. Confirming sets ShouldStop,
        /// waits two seconds for the loops to notice it, and then aborts the thread if it is still
        /// running. Declining cancels the close.
        /// </summary>
        private void RulesGenerateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MustClose) return;

            if (_Rules.MainThread != null)
            {
                if (_Rules.MainThread.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    if (Common.ShowMessage("自動生成正在進行中，是否停止？", Message.MessageType.YESNO) == DialogResult.OK)
                    {
                        try
                        {
                            _Rules.ShouldStop = true;
                            System.Threading.Thread.Sleep(2000);

                            if (_Rules.MainThread.ThreadState != System.Threading.ThreadState.Stopped)
                            {
                                _Rules.MainThread.Abort();
                            }
                        }
                        catch (Exception)
                        {
                            
                        }                      
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the read-only log box normal window colors. An auto-start begins here, so the form
        /// is already visible when the worker's events arrive.
        /// </summary>
        private void RulesGenerateForm_Shown(object sender, EventArgs e)
        {
            aLog.BackColor = SystemColors.Window;
            aLog.ForeColor = SystemColors.WindowText;
            if (AutoStart) StartGenerate();
        }

        private void aClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }        

        /// <summary>
        /// Keeps the range to a single day whenever the start date changes.
        /// </summary>
        private void aDate_ValueChanged(object sender, EventArgs e)
        {
            aEndDate.Value = aDate.Value;
        }
    }
}
