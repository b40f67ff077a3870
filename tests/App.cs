using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using IxraFen.Database;
using rental;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives what Program.Main runs after its licence checks, on a fresh default database:
    /// Common.InitConnection on memdbfee.vdb3 beside the entry program, Program.Upgrade, and the
    /// login through LoginForm.
    /// </summary>
    public static class App
    {
        public static void Start()
        {
            Licence.Open();
            File.Copy(Db.TemplateFile(), Common.GetAppPath("memdbfee.vdb3"), true);
            memdb.main.INIFile.Remove("db");
            if (!Common.InitConnection()) throw new InvalidOperationException("InitConnection failed");
            Common.ClearChineseNameSelection();
            Call(typeof(Program), "Upgrade");
        }

        /// <summary>Starts on a fresh database and logs in as the seeded admin.</summary>
        public static void StartAsAdmin()
        {
            Start();
            if (Login("admin", "admin") != null) throw new InvalidOperationException("admin login failed");
            Common.RefreshUserSecurity();
        }

        /// <summary>Types into LoginForm and presses OK; returns the form's message, or null once logged in.</summary>
        public static string Login(string pLogin, string pPassword)
        {
            using (var lForm = new rental.General.LoginForm())
            {
                Get<TextBox>(lForm, "aLogin").Text = pLogin;
                Get<TextBox>(lForm, "aPassword").Text = pPassword;
                Call(lForm, "aOk_Click", null, EventArgs.Empty);
                return lForm.DialogResult == DialogResult.OK ? null : Get<Control>(lForm, "aMessage").Text;
            }
        }

        public static T Get<T>(object pObject, string pField)
        {
            return (T)pObject.GetType().GetField(pField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(pObject);
        }

        public static object Call(object pTarget, string pMethod, params object[] pArgs)
        {
            Type lType = pTarget as Type ?? pTarget.GetType();
            MethodInfo lMethod = lType.GetMethod(pMethod, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return lMethod.Invoke(pTarget is Type ? null : pTarget, pArgs);
            }
            catch (TargetInvocationException lE)
            {
                throw lE.InnerException;
            }
        }

        #region Modal windows
        /// <summary>The Answer calls running, the innermost last: only that one answers windows.</summary>
        private static readonly List<object> _Answering = new List<object>();

        /// <summary>
        /// Runs pShow, which opens modal windows, and answers them as a user would: each step in turn
        /// runs on the modal window on top, from the message loop, so a step may open further windows
        /// (answered by the next steps) or call Answer itself (whose windows its own steps answer).
        /// A window comes back to the steps once no step is running on it and it is still open, so a
        /// listing is answered again after the edit it opened. Windows open before the call are left
        /// alone. A window left over after the steps, one still waiting after 20 s, a failing step or
        /// a step not used fails the test; the windows still open are closed first.
        /// </summary>
        public static void Answer(Action pShow, params Action<Form>[] pSteps)
        {
            HashSet<Form> lBefore = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> lBusy = new HashSet<Form>();
            object lCall = new object();
            int lNext = 0;
            Exception lError = null;
            DateTime lEnd = DateTime.Now.AddSeconds(20);
            using (Timer lTimer = new Timer() { Interval = 50 })
            {
                lTimer.Tick += (sender, e) =>
                {
                    if (_Answering.LastOrDefault() != lCall) return;
                    Form lTop = Application.OpenForms.Cast<Form>().LastOrDefault(_Form => _Form.Visible && _Form.Modal && _Form.DialogResult == DialogResult.None && !lBefore.Contains(_Form));
                    if (lTop == null || lBusy.Contains(lTop)) return;
                    if (lError == null && (lNext >= pSteps.Length || DateTime.Now > lEnd))
                        lError = new Exception((lNext >= pSteps.Length ? "unexpected window: " : "no answer in 20 s: ") + Describe(lTop));
                    if (lError != null)
                    {
                        lTop.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    Action<Form> lStep = pSteps[lNext++];
                    int lNumber = lNext;
                    lBusy.Add(lTop);
                    // From the message loop, not the tick: Mono fires no tick while one runs.
                    lTop.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            lStep(lTop);
                        }
                        catch (Exception lE)
                        {
                            if (lError == null) lError = new Exception("answer " + lNumber + " (" + Describe(lTop) + ") failed", lE);
                        }
                        finally
                        {
                            lBusy.Remove(lTop);
                        }
                    }));
                };
                _Answering.Add(lCall);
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
                    _Answering.Remove(lCall);
                }
            }
            if (lError != null) ExceptionDispatchInfo.Capture(lError).Throw();
            Assert.Equal(pSteps.Length, lNext);
        }

        /// <summary>Runs pShow; the one window it opens must be a T, and pAnswer answers it.</summary>
        public static void Answer<T>(Action pShow, Action<T> pAnswer) where T : Form
        {
            Answer(pShow, _Form => pAnswer(Assert.IsAssignableFrom<T>(_Form)));
        }

        /// <summary>Answers an OkCancalForm showing pMessage with OK.</summary>
        public static Action<Form> Ok(string pMessage)
        {
            return _Form => Ok(_Form, pMessage);
        }

        /// <summary>Presses OK on a message window (Common.ShowMessage) and returns its text; checks it when pExpected is given.</summary>
        public static string Ok(Form pForm, string pExpected = null)
        {
            string lMessage = Assert.IsType<rental.General.OkCancalForm>(pForm).Message;
            if (pExpected != null) Assert.Equal(pExpected, lMessage);
            Call(pForm, "aOk_Click", null, EventArgs.Empty);
            return lMessage;
        }

        /// <summary>Answers the message of a printout sent to the printer, which this machine lacks.</summary>
        public static Action<Form> Printed()
        {
            return pForm =>
            {
                Assert.StartsWith("沒法列印！", Get<Control>(pForm, "aMessage").Text);
                pForm.DialogResult = DialogResult.OK;
            };
        }

        private static string Describe(Form pForm)
        {
            var lMessage = pForm as rental.General.OkCancalForm;
            return pForm.GetType().Name + " " + pForm.Text + (lMessage != null ? " " + lMessage.Message : "");
        }
        #endregion

        #region Controls
        /// <summary>The first control of type T (named pName, when given): pRoot itself, or the first found depth first among its children.</summary>
        public static T Find<T>(Control pRoot, string pName = null) where T : Control
        {
            if (pRoot is T && (pName == null || pRoot.Name == pName)) return (T)pRoot;
            foreach (Control lChild in pRoot.Controls)
            {
                T lFound = Find<T>(lChild, pName);
                if (lFound != null) return lFound;
            }
            return null;
        }

        /// <summary>Clicks the menu or edit form button with caption pCaption, as a user would; it must be enabled.</summary>
        public static void Click(Form pForm, string pCaption)
        {
            List<memdb.controls.button> lButtons = pForm is memdb.controls.editform
                ? ((memdb.controls.editform)pForm).GetButtonList()
                : ((memdb.controls.menuform)pForm).GetButtonList();
            memdb.controls.button lButton = lButtons.Single(_Button => _Button.Caption == pCaption);
            Assert.True(lButton.Enabled, pCaption);
            Call(lButton, "OnClick", EventArgs.Empty);
        }

        /// <summary>Clicks pCaption on pMenu; menu forms open without blocking, so the new one is the last open.</summary>
        public static memdb.controls.menuform SubMenu(Form pMenu, string pCaption)
        {
            Click(pMenu, pCaption);
            return Application.OpenForms.OfType<memdb.controls.menuform>().Last();
        }
        #endregion

        #region Data
        /// <summary>
        /// Runs an insert (or any statement) whose values @1, @2... are pValues, written as
        /// parameters as the program's edit forms write them; returns the new row's id.
        /// </summary>
        public static long Insert(string pSql, params object[] pValues)
        {
            CommandInfo lCommand = new CommandInfo(pSql, IxraFen.Database.CommandType.Text, true);
            for (int i = 0; i < pValues.Length; i++)
            {
                object lValue = pValues[i];
                DbType lType = lValue is long ? DbType.Int64 : lValue is int ? DbType.Int32 : lValue is decimal ? DbType.Decimal
                    : lValue is DateTime ? DbType.DateTime : DbType.String;
                lCommand.AddParameter("@" + (i + 1), lType, lValue);
            }
            Assert.True(Common.DBController.Execute(lCommand), pSql + " " + lCommand.ErrorMessage);
            return lCommand.ResultAutoID;
        }

        /// <summary>The first column of the first row, as text.</summary>
        public static string Scalar(string pSql)
        {
            return Common.DBController.Fill(pSql).Rows[0][0].ToString();
        }
        #endregion
    }
}
