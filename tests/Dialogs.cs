using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking;
using IxraFen.Database;
using rental;
using rental.General;
using Xunit;
using MessageType = IxraFen.General.Message.MessageType;
using FloorPlanForm = rental.FloorPlan.FloorPlanForm;

namespace Tests
{
    /// <summary>
    /// The message box every screen uses, the alerts of the /event job, and the floor plan's docked
    /// panels (issue 5).
    /// </summary>
    public class Dialogs
    {
        [Fact]
        public void ShowMessageGrowsForALongMessageAndReturnsTheAnswer()
        {
            App.Start();
            int lShortHeight = 0;
            Modal.Answer<OkCancalForm>(() => Assert.Equal(DialogResult.OK, Common.ShowMessage("檔案不存在！", MessageType.Error)), _Form =>
            {
                lShortHeight = _Form.Height;
                // Error and Information offer OK alone.
                Assert.True(App.Get<Button>(_Form, "aOk").Visible);
                Assert.False(App.Get<Button>(_Form, "aCancel").Visible);
                App.Get<Button>(_Form, "aOk").PerformClick();
            });

            string lLong = string.Join("\r\n", Enumerable.Range(1, 15).Select(_I => "第 " + _I + " 行：租約已到期，請通知租客。"));
            Modal.Answer<OkCancalForm>(() => Assert.Equal(DialogResult.Cancel, Common.ShowMessage(lLong, MessageType.Question)), _Form =>
            {
                Control lMessage = App.Get<Control>(_Form, "aMessage");
                Button lCancel = App.Get<Button>(_Form, "aCancel");
                Assert.Equal(lLong, lMessage.Text);
                // The label takes the whole text and the form grows by as much, the buttons below it.
                Assert.True(lMessage.Height >= lMessage.PreferredSize.Height);
                Assert.True(_Form.Height - lShortHeight >= lMessage.Height - 255);
                Assert.True(lCancel.Top >= lMessage.Bottom && lCancel.Bottom <= _Form.ClientSize.Height);
                Assert.True(App.Get<Button>(_Form, "aYes").Visible && lCancel.Visible);
                Assert.False(App.Get<Button>(_Form, "aOk").Visible);
                lCancel.PerformClick();
            });
        }

        [Fact]
        public void ShowEventAlertsEachEventDueTodayAndClosesWithTheLast()
        {
            App.StartAsAdmin();
            Assert.Null(ShowEvent.ShowEventFormToday());

            DateTime lToday = Common.DBController.GetSystemDateTime().Date;
            long lFlatA = Data.Insert("Flat", "flat_code", "A1", "flat_type", 1);
            long lFlatB = Data.Insert("Flat", "flat_code", "B2", "flat_type", 1);
            AddEvent(lFlatA, lToday.AddHours(10), "收租", 0);
            AddEvent(lFlatB, lToday, "續約", 0);
            AddEvent(lFlatA, lToday, "", 0);                // no remark: no alert
            AddEvent(lFlatA, lToday, "已完成", 1);           // done
            AddEvent(lFlatB, lToday.AddDays(-1), "昨天", 0);
            AddEvent(lFlatB, lToday.AddDays(1), "明天", 0);

            Form lForm = ShowEvent.ShowEventFormToday();
            try
            {
                Assert.Equal(lToday.ToString("yyyy/MM/dd") + "，共有 2 個事件。", lForm.Text);
                List<AlertForm> lAlerts = lForm.OwnedForms.OfType<AlertForm>().ToList();
                Assert.Equal(new[] { "A1", "B2" }, lAlerts.Select(_Alert => _Alert.Info.Caption).OrderBy(_C => _C));
                Assert.Equal("\r\n" + lToday.ToString("yyyy/MM/dd") + "\r\n收租", lAlerts.Single(_Alert => _Alert.Info.Caption == "A1").Info.Text);
                // Pinned, so they stay until closed; stacked one above the other.
                Assert.All(lAlerts, _Alert => Assert.True(_Alert.Buttons.PinButton.Down && _Alert.Visible));
                Assert.True(lAlerts[0].Top >= lAlerts[1].Bottom || lAlerts[1].Top >= lAlerts[0].Bottom);

                bool lClosed = false;
                lForm.FormClosed += (sender, e) => lClosed = true;
                lAlerts[0].Close();
                Assert.False(lClosed);
                lAlerts[1].Close();
                Assert.True(lClosed);
            }
            finally
            {
                lForm.Dispose();
            }
        }

        [Fact]
        public void FloorPlanFormDocksItsPanelsForDesignAndHidesThemToSelect()
        {
            App.StartAsAdmin();
            DateTime lToday = Common.DBController.GetSystemDateTime().Date;
            long lFloor = Data.Insert("FloorPlan", "flr_caption", "一樓", "flr_index", 1, "flr_enabled", 1);

            // FloorPlanEdit's 設計 button: the canvas between the auto-hide strip on the left and the
            // tools over the tabbed settings on the right.
            using (FloorPlanForm lForm = new FloorPlanForm())
            {
                lForm.Init("一樓", lFloor, lToday);
                Modal.Answer<FloorPlanForm>(() => lForm.ShowDialog(), _Form =>
                {
                    Control lCanvas = App.Get<Control>(_Form, "aCanvas");
                    DockPanel lRight = App.Get<DockPanel>(_Form, "panelContainer1");
                    DockPanel lTools = App.Get<DockPanel>(_Form, "aToolDockPanel");
                    DockPanel lTabs = App.Get<DockPanel>(_Form, "panelContainer2");
                    Control lLeftStrip = App.Get<Control>(_Form, "hideContainerLeft");

                    Assert.True(lRight.Visible && lTools.Visible && lTabs.Visible);
                    Assert.Equal(_Form.ClientSize.Width, lRight.Right + RightStrip(_Form));
                    Assert.Equal(0, lRight.Top);
                    Assert.Equal(App.Get<Control>(_Form, "aStatusBar").Top, lRight.Bottom);
                    Assert.True(lTools.Bottom <= lTabs.Top && lTools.Height > 0 && lTabs.Height > 0);
                    Assert.Equal(lRight.Width, lTools.Width);
                    // The tabs show the first page; 租金資料 was hidden when shown.
                    Assert.True(App.Get<DockPanel>(_Form, "aPropertyDockPanel").Visible);
                    Assert.False(App.Get<DockPanel>(_Form, "aPriceDockPanel").Visible);
                    Assert.Equal(DockVisibility.Hidden, App.Get<DockPanel>(_Form, "aRentDockPanel").Visibility);
                    // The legend waits folded in its strip.
                    Assert.True(lLeftStrip.Visible && lLeftStrip.Left == 0);
                    Assert.False(App.Get<DockPanel>(_Form, "aLegendDockPanel").Visible);
                    Assert.Equal(lLeftStrip.Right, lCanvas.Left);
                    Assert.Equal(lRight.Left, lCanvas.Right);
                    Assert.True(lCanvas.Top >= App.Get<Control>(_Form, "aTopPanel").Bottom && lCanvas.Height > 0);
                    _Form.Close();
                });
            }

            // The floor plan of the main menu (F1) only selects: the tools go and the canvas takes the width.
            using (FloorPlanForm lForm = new FloorPlanForm())
            {
                lForm.Init("一樓", lFloor, lToday);
                lForm.ShowSelectOnly();
                Modal.Answer<FloorPlanForm>(() => lForm.ShowDialog(), _Form =>
                {
                    Assert.False(App.Get<DockPanel>(_Form, "panelContainer1").Visible);
                    Assert.Equal(_Form.ClientSize.Width - RightStrip(_Form), App.Get<Control>(_Form, "aCanvas").Right);
                    _Form.Close();
                });
            }
        }

        private static int RightStrip(Form pForm)
        {
            Control lStrip = App.Get<Control>(pForm, "hideContainerRight");
            return lStrip.Visible ? lStrip.Width : 0;
        }

        private static void AddEvent(long pFlatAutoID, DateTime pDate, string pRemark, int pDone)
        {
            Data.Insert("Event", "eve_type_auto_id", pFlatAutoID, "eve_startdate", pDate, "eve_enddate", pDate, "eve_remark", pRemark,
                "eve_parent_auto_id", -1L, "eve_enabled", 1, "eve_forecolor", -1, "eve_backcolor", -1, "eve_type", (int)EventType.Flat, "eve_done", pDone);
        }
    }

    /// <summary>Test data written with parameters, as the program's edit forms write it.</summary>
    internal static class Data
    {
        /// <summary>Inserts one row from column/value pairs and returns its id.</summary>
        public static long Insert(string pTable, params object[] pPairs)
        {
            List<string> lColumns = new List<string>();
            CommandInfo lCommand = new CommandInfo("", IxraFen.Database.CommandType.Text, true);
            for (int i = 0; i < pPairs.Length; i += 2)
            {
                lColumns.Add((string)pPairs[i]);
                object lValue = pPairs[i + 1];
                DbType lType = lValue is long ? DbType.Int64 : lValue is int ? DbType.Int32 : lValue is decimal ? DbType.Decimal
                    : lValue is DateTime ? DbType.DateTime : DbType.String;
                lCommand.ParameterList.Add(Common.DBController.GetParameter("@" + (i / 2 + 1), lType, lValue));
            }
            lCommand.CommandText = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", pTable,
                string.Join(",", lColumns.Select(_C => "[" + _C + "]")), string.Join(",", lColumns.Select((_C, _I) => "@" + (_I + 1))));
            Assert.True(Common.DBController.Execute(lCommand), lCommand.ErrorMessage);
            return lCommand.ResultAutoID;
        }
    }

    /// <summary>Answers a modal window from the message loop, as a user would.</summary>
    internal static class Modal
    {
        /// <summary>
        /// Runs pShow; the first modal window that it opens must be a T and goes to pAnswer, which
        /// runs from the message loop and so may open further windows. Another window first, a
        /// failing answer or 20 s without an answer close what pShow opened and fail the test.
        /// </summary>
        public static void Answer<T>(Action pShow, Action<T> pAnswer) where T : Form
        {
            HashSet<Form> lBefore = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Stopwatch lWatch = Stopwatch.StartNew();
            Exception lError = null;
            bool lAnswered = false;
            using (Timer lTimer = new Timer() { Interval = 50 })
            {
                lTimer.Tick += (sender, e) =>
                {
                    List<Form> lNew = Application.OpenForms.Cast<Form>().Where(_Form => _Form.Visible && _Form.Modal && !lBefore.Contains(_Form)).ToList();
                    if (lError == null && lWatch.Elapsed.TotalSeconds > 20)
                        lError = new TimeoutException("no answer; open: " + string.Join(", ", lNew.Select(_Form => _Form.GetType().Name + " " + _Form.Text)));
                    if (lError != null)
                    {
                        lNew.ForEach(_Form => _Form.Close());
                        return;
                    }
                    if (lAnswered || lNew.Count == 0) return;
                    T lForm = lNew[0] as T;
                    if (lForm == null)
                    {
                        lError = new Exception("unexpected window: " + lNew[0].GetType().Name + " " + lNew[0].Text + " " + string.Join(" ", lNew[0].Controls.Cast<Control>().Select(_C => _C.Text)));
                        return;
                    }
                    lAnswered = true;
                    lForm.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            pAnswer(lForm);
                        }
                        catch (Exception lE)
                        {
                            lError = lE;
                        }
                    }));
                };
                lTimer.Start();
                try
                {
                    pShow();
                }
                catch (Exception lE)
                {
                    if (lError == null) throw;
                    throw new AggregateException(lError, lE);
                }
                finally
                {
                    lTimer.Stop();
                }
            }
            if (lError != null) throw new Exception("answering " + typeof(T).Name + " failed", lError);
            Assert.True(lAnswered, typeof(T).Name + " was not shown");
        }
    }
}
