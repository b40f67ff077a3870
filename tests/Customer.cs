using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using memdb.controls;
using rental;
using rental.General;
using rental.Master;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The customer screens (MainMenu F3 客戶資料, F5 特徵資料), driven through their buttons on a
    /// fresh database.
    /// </summary>
    public class Customer
    {
        [Fact]
        public void ListingAddsChangesFindsAndDeletesCustomers()
        {
            App.StartAsAdmin();
            string lRefused = null;
            Drive(() => ShowMenu("客戶資料", CustomerEdit.OnShowListing),
                lList => Press(lList, "加入"),
                lEdit => { Find<CustomerEdit>(lEdit).Controls.Find("aCustomerName", true)[0].Text = "陳大文"; Press(lEdit, "儲存"); },
                lList => Press(lList, "加入"),
                lEdit => { Find<CustomerEdit>(lEdit).Controls.Find("aCustomerName", true)[0].Text = "林小美"; Press(lEdit, "儲存"); },
                lList =>
                {
                    Assert.Equal(new[] { "林小美", "陳大文" }, Names(lList));
                    // 陳 counts 11 strokes, 林 8.
                    Find<RadioButton>(lList, "aStroke4").Checked = true;
                    Assert.Equal(new[] { "陳大文" }, Names(lList));
                    Find<RadioButton>(lList, "aStroke0").Checked = true;
                    Assert.Equal(2, Names(lList).Length);
                    // The cells are sorted by stroke count: 林 first.
                    App.Call(Find<ChineseCharSelection>(lList, "aCharSelection"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    Assert.Equal(new[] { "林小美" }, Names(lList));
                    Select(lList, "林小美");
                    Press(lList, "更改");
                },
                lEdit => { Find<CustomerEdit>(lEdit).Controls.Find("aCustomerName", true)[0].Text = "林小儀"; Press(lEdit, "儲存"); },
                lList =>
                {
                    // The reload drops the chosen character.
                    Assert.Equal(new[] { "林小儀", "陳大文" }, Names(lList));
                    Select(lList, "陳大文");
                    Press(lList, "刪除");
                },
                lAsk => Answer(lAsk, "是否確定刪除記錄？"),
                lList =>
                {
                    Assert.Equal(new[] { "林小儀" }, Names(lList));
                    // A customer with a play log stays.
                    rental.Common.DBController.ExecuteQuery("insert into PlayLog (plog_cus_auto_id, plog_closed) select _auto_id, 1 from Customer");
                    Select(lList, "林小儀");
                    Press(lList, "刪除");
                },
                lMessage => lRefused = Answer(lMessage, null),
                lList => { Assert.Equal(new[] { "林小儀" }, Names(lList)); Press(lList, "關閉"); });

            Assert.Equal("資料正在使用中，不能刪除！", lRefused);
            Assert.Equal(1, rental.Common.DBController.ExecuteScalar<int>("select count(*) from Customer"));
        }

        [Fact]
        public void EmptyCustomerNameIsRefused()
        {
            App.StartAsAdmin();
            string lMessage = null;
            Drive(() => ShowMenu("客戶資料", CustomerEdit.OnShowListing),
                lList => Press(lList, "加入"),
                lEdit => Press(lEdit, "儲存"),
                lBox => lMessage = Answer(lBox, null),
                lEdit => Press(lEdit, "關閉"),
                lList => Press(lList, "關閉"));

            Assert.Equal("請輸入名稱！", lMessage);
            Assert.Equal(0, rental.Common.DBController.ExecuteScalar<int>("select count(*) from Customer"));
        }

        [Fact]
        public void FeatureAddedIsOfferedInTheCustomerEditorAndNamesStayUnique()
        {
            App.StartAsAdmin();
            string lDuplicate = null;
            Drive(() => ShowMenu("特徵資料", CustomerFeatureEdit.OnShowListing),
                lList => Press(lList, "加入"),
                lEdit => { Find<CustomerFeatureEdit>(lEdit).Controls.Find("aName", true)[0].Text = "熟客"; Press(lEdit, "儲存"); },
                lList => Press(lList, "加入"),
                lEdit => { Find<CustomerFeatureEdit>(lEdit).Controls.Find("aName", true)[0].Text = "熟客"; Press(lEdit, "儲存"); },
                lBox => lDuplicate = Answer(lBox, null),
                lEdit => Press(lEdit, "關閉"),
                lList => Press(lList, "關閉"));
            Assert.Equal("特徵名稱已存在！", lDuplicate);

            Drive(() => ShowMenu("客戶資料", CustomerEdit.OnShowListing),
                lList => Press(lList, "加入"),
                lEdit =>
                {
                    CustomerEdit lPage = Find<CustomerEdit>(lEdit);
                    ChineseCharSelection lAvailable = App.Get<ChineseCharSelection>(App.Get<ListSelection>(lPage, "aFeatureSelection"), "aAvailableItem");
                    Assert.Equal(new[] { "熟客" }, lAvailable.CellList.Select(lItem => lItem.Caption));
                    App.Call(lAvailable, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    lPage.Controls.Find("aCustomerName", true)[0].Text = "張三";
                    Press(lEdit, "儲存");
                },
                lList => Press(lList, "關閉"));

            Assert.Equal("熟客", rental.Common.DBController.ExecuteScalar<string>("select cus_othername from Customer where cus_name = '張三'"));
        }

        #region Driving the windows
        /// <summary>
        /// Runs pStart, which opens modal windows, and answers them: each step runs on the modal
        /// window on top, once no earlier step is still running on it. A window left over after
        /// the steps, or after 20 s, is closed and fails the test.
        /// </summary>
        internal static void Drive(Action pStart, params Action<Form>[] pSteps)
        {
            int lNext = 0;
            Exception lError = null;
            HashSet<Form> lBusy = new HashSet<Form>();
            DateTime lEnd = DateTime.Now.AddSeconds(20);
            using (Timer lTimer = new Timer { Interval = 30 })
            {
                lTimer.Tick += delegate
                {
                    Form lTop = Application.OpenForms.Cast<Form>().LastOrDefault(lForm => lForm.Visible && lForm.Modal && lForm.DialogResult == DialogResult.None);
                    if (lTop == null || lBusy.Contains(lTop)) return;
                    if (lError != null || lNext >= pSteps.Length || DateTime.Now > lEnd)
                    {
                        if (lError == null) lError = new Exception("Unanswered window: " + lTop.Text + " " + (lTop is OkCancalForm ? ((OkCancalForm)lTop).Message : ""));
                        lTop.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    Action<Form> lStep = pSteps[lNext++];
                    lBusy.Add(lTop);
                    // From the message loop, not the tick: Mono fires no tick while one runs.
                    lTop.BeginInvoke((Action)(() =>
                    {
                        try { lStep(lTop); }
                        catch (Exception lE) { if (lError == null) lError = lE; }
                        finally { lBusy.Remove(lTop); }
                    }));
                };
                lTimer.Start();
                pStart();
            }
            if (lError != null) ExceptionDispatchInfo.Capture(lError).Throw();
            Assert.Equal(pSteps.Length, lNext);
        }

        /// <summary>Presses OK on a message box and returns its text; checks it when pExpected is given.</summary>
        internal static string Answer(Form pBox, string pExpected)
        {
            string lMessage = ((OkCancalForm)pBox).Message;
            if (pExpected != null) Assert.Equal(pExpected, lMessage);
            App.Call(pBox, "aOk_Click", null, EventArgs.Empty);
            return lMessage;
        }

        /// <summary>
        /// Calls a MainMenu button's handler as its click does. (MainMenu itself needs the licence
        /// object that Program.Main makes after its checks.)
        /// </summary>
        internal static void ShowMenu(string pCaption, EventHandler<ButtonClickArgs> pHandler)
        {
            button lButton = new button() { Caption = pCaption };
            pHandler(lButton, new ButtonClickArgs(null, null, null, null, lButton, null));
        }

        internal static void Press(Form pForm, string pCaption)
        {
            ((editform)pForm).GetButtonList().Single(lButton => lButton.Caption == pCaption).PerformClick();
        }

        internal static T Find<T>(Control pParent, string pName = null) where T : Control
        {
            foreach (Control lChild in pParent.Controls)
            {
                if (lChild is T && (pName == null || lChild.Name == pName)) return (T)lChild;
                T lFound = Find<T>(lChild, pName);
                if (lFound != null) return lFound;
            }
            return null;
        }

        /// <summary>The grid's rows as shown, by the given column (sorted, so order doesn't matter).</summary>
        internal static string[] Names(Form pList, string pColumn = "cus_name")
        {
            return Find<grid>(pList).GetDataView().Cast<DataRowView>().Select(lRow => lRow[pColumn].ToString()).OrderBy(lName => lName, StringComparer.Ordinal).ToArray();
        }

        internal static void Select(Form pList, string pValue, string pColumn = "cus_name")
        {
            DataGridView lView = Find<grid>(pList).GetDataGridView();
            DataGridViewRow lRow = lView.Rows.Cast<DataGridViewRow>().First(lItem => ((DataRowView)lItem.DataBoundItem)[pColumn].ToString() == pValue);
            lView.CurrentCell = lRow.Cells[0];
        }
        #endregion
    }
}
