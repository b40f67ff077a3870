using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using memdb.controls;
using rental;
using rental.FloorPlan;
using rental.General;
using rental.Master;
using rental.Menu;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The setup screens of 系統設定 (F4 牌種設定, F5 其他設定) and the code that reads what they
    /// save, on a fresh database.
    /// </summary>
    public class Setup
    {
        [Fact]
        public void PriceGridMadeAndPickedForATablePricesItsPlayersAndStaysWhileUsed()
        {
            App.StartAsAdmin();
            // A static value, so a group key left by an earlier test in the same process would
            // otherwise still apply here.
            FlatCanvas.CurrentGroupKey = "";
            DateTime lToday = Common.DBController.GetSystemDateTime().Date;
            long lHall = MakeHall(lToday);

            App.Answer(() => ClickMenu(new SystemSetupForm(), "牌種設定"),
                lList => Customer.Press(lList, "加入"),
                lEdit =>
                {
                    PriceGridEdit lPage = App.Find<PriceGridEdit>(lEdit);
                    App.Get<TextBox>(lPage, "aName").Text = "雀后";
                    App.Get<TextBox>(lPage, "aKey").Text = "Q";
                    App.Get<numberinput>(lPage, "aMinutePrice").Text = "2";
                    Customer.Press(lEdit, "儲存");
                },
                lList => { Assert.Equal(new[] { "雀后" }, Customer.Names(lList, "prg_name")); Customer.Press(lList, "關閉"); });
            // Only one grid has been made, so the scalar is its id.
            long lGrid = Common.DBController.ExecuteScalar<long>("select _auto_id from PlayPriceGrid");

            using (FloorPlanForm lForm = new FloorPlanForm())
            {
                lForm.Init("一樓", lHall, lToday);
                lForm.ShowSelectOnly();
                FlatCanvas lCanvas = App.Get<FlatCanvas>(lForm, "aCanvas");
                // A click on the table box itself, not on a seat: pick the grid, confirm.
                var lClick = new DraviNia.Canvas.ItemClickedArgs(Table(lCanvas), null, new MouseEventArgs(MouseButtons.Left, 1, 25, 25, 0));
                string lConfirm = null;
                App.Answer(() => App.Call(lForm, "aCanvas_ItemClicked", lCanvas, lClick),
                    lPick => App.Call(App.Find<ChineseCharSelection>(lPick), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)),
                    lAsk => lConfirm = App.Ok(lAsk));
                Assert.StartsWith("是否確定轉換牌種？", lConfirm);
                // The table's price row now points at the new grid instead of the table's own
                // rate.
                Assert.Equal(lGrid, Common.DBController.ExecuteScalar<long>("select plp_prg_auto_id from PlayPrice"));

                // Set on a table, the grid can't be deleted; disabled (F5), it is no longer offered.
                string lRefused = null;
                App.Answer(() => ClickMenu(new SystemSetupForm(), "牌種設定"),
                    lList => { Customer.Select(lList, "雀后", "prg_name"); Customer.Press(lList, "刪除"); },
                    lMessage => lRefused = App.Ok(lMessage),
                    lList => { Customer.Select(lList, "雀后", "prg_name"); Customer.Press(lList, "停用/可用"); },
                    lMessage => App.Ok(lMessage, "狀態已經更改。"),
                    lList => Customer.Press(lList, "關閉"));
                Assert.Equal("資料正在使用中，不能刪除！", lRefused);
                // Once disabled, the grid is not among the cells offered, so closing the pick
                // returns null.
                App.Answer(() => Assert.Null(PriceGridEdit.ShowSelectionForm()), lPick =>
                {
                    Assert.Empty(App.Find<ChineseCharSelection>(lPick).CellList);
                    lPick.Close();
                });

                // Seated an hour ago (today): the fee is the grid's 2 a minute, not the table's own 1.
                long lCustomer = rental.Master.DB.Helper.AddCustomer("陳大文", "", "", "", "", "", "");
                DateTime lNow = Common.DBController.GetSystemDateTime();
                long lLog = -1;
                // Seconds are dropped, so the span is at least 60 and under 61 minutes.
                DateTime lStart = new DateTime(lNow.Year, lNow.Month, lNow.Day, lNow.Hour, lNow.Minute, 0).AddMinutes(-60);
                // Kept within today, so the play log belongs to today's date, which the fee lookup
                // uses.
                if (lStart < lNow.Date) lStart = lNow.Date;
                Assert.True(lCanvas.AddKey(lStart, lCustomer, "T1.A", Table(lCanvas), 0, ref lLog, true));
                FlatCanvas.RateHourAmount lFee = FlatCanvas.GetCustomerPlayLogTranArray(lLog, lToday, lHall, lCustomer).Values.First().First();
                // Hour counts the minutes billed here, at least the whole minutes elapsed and at
                // most 61.
                Assert.InRange(lFee.Hour, (int)(lNow - lStart).TotalMinutes, 61);
                // At the grid's 2 a minute, 60 minutes give 120, not the table's own 60.
                Assert.Equal(lFee.Hour * 2, lFee.Amount);
            }
        }

        [Fact]
        public void OtherSettingsChangedAreReadWhereTheyAreUsed()
        {
            App.StartAsAdmin();
            Assert.Equal(1230M, Common.Rounding(1234M));
            App.Answer(() => ClickMenu(new SystemSetupForm(), "其他設定"), lForm =>
            {
                App.Get<TextBox>(lForm, "aCompanyFullName").Text = "好運麻雀館";
                // A remainder of 4 or more now rounds up.
                App.Get<numberinput>(lForm, "aRoundAmount").Text = "4";
                Assert.Equal("儲存 F4", App.Get<Button>(lForm, "aOk").Text);
                App.Get<Button>(lForm, "aOk").PerformClick();
            });
            Assert.Equal("好運麻雀館", App.Get<XRLabel>(new rental.Report.TBReport(), "aCompanyName").Text);
            // 1234 leaves 4 past the tens. That was rounded down to 1230 before and now reaches
            // the setting of 4, so it rounds up to 1240.
            Assert.Equal(1240M, Common.Rounding(1234M));
        }

        [Fact]
        public void OtherSettingsSaveNumbersOnlyWhenChangedAndLedgerAccountsOnlyWhenPicked()
        {
            App.StartAsAdmin();
            // Counts the next-number settings and the ledger-account settings together.
            string lSaved = "select count(*) from Settings where SET_Key like 'Next%' or SET_Key like 'coa_%'";
            int lBefore = Common.DBController.ExecuteScalar<int>(lSaved);
            App.Answer(() => ClickMenu(new SystemSetupForm(), "其他設定"), lForm => App.Get<Button>(lForm, "aOk").PerformClick());
            // Saving without changes writes no new settings of either kind.
            Assert.Equal(lBefore, Common.DBController.ExecuteScalar<int>(lSaved));

            App.Answer(() => ClickMenu(new SystemSetupForm(), "其他設定"), lForm =>
            {
                App.Get<numberinput>(App.Get<NextNumberControl>(lForm, "aCustomerNumber"), "aNumber").Text = "10000050";
                App.Get<Button>(lForm, "aOk").PerformClick();
            });
            Assert.Equal("10000050", Common.GetCustomerCode(true, true));
            // No ledger account was picked, so none is saved, even though the form was saved with
            // a changed number.
            Assert.Equal(0, Common.DBController.ExecuteScalar<int>("select count(*) from Settings where SET_Key like 'coa_%'"));
        }

        #region Helpers
        /// <summary>Clicks a menu button as a user does (the menu itself isn't shown).</summary>
        private static void ClickMenu(menuform pMenu, string pCaption)
        {
            // Fires the button's OnClick directly, as a user's click would.
            App.Call(pMenu.GetButtonList().Single(lButton => lButton.Caption == pCaption), "OnClick", EventArgs.Empty);
        }

        /// <summary>A hall with table T1 (seats A-D) charged 1 a minute, without a price grid.</summary>
        private static long MakeHall(DateTime pToday)
        {
            long lHall = -1;
            using (FloorPlanEdit lEdit = new FloorPlanEdit())
            {
                App.Get<TextBox>(lEdit, "aCode").Text = "H1";
                App.Get<TextBox>(lEdit, "aName").Text = "一樓";
                Assert.True(lEdit.SaveData(ref lHall));
            }
            using (FlatCanvas lCanvas = new FlatCanvas())
            {
                lCanvas.Init(lHall, pToday);
                DrawItemBox lBox = new DrawItemBox();
                // The seats are the base columns A to D. The section counts as a table, so players
                // can be seated.
                lBox.Info = new DrawItemBox.BoxInfo() { Key = "T1", Caption = "T1", BaseColumnList = "A,B,C,D", SectionType = FloorPlanSectionType.Table };
                lBox.Info.Rate.Rate = PriceRate.Minute;
                lBox.Info.Rate.Amount = 1;
                lBox.CanvasLocation = new PointF(20, 20);
                lBox.CanvasSize = new SizeF(300, 100);
                lCanvas.AddUnit(lBox, false);
                Assert.True(lCanvas.SaveData());
            }
            return lHall;
        }

        private static DrawItemBox Table(FlatCanvas pCanvas)
        {
            return pCanvas.GetUnitCollection().Cast<DrawItemBox>().Single(lBox => lBox.Info.Key == "T1");
        }
        #endregion
    }
}
