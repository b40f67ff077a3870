using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxraFen.Database;
using rental;
using rental.Master;
using SeasonWorkshop;
using Xunit;
using static Tests.App;

namespace Tests
{
    public class Start
    {
        [Fact]
        public void LoginAcceptsTheSeededAdminAndRefusesTheRest()
        {
            App.Start();
            // Empty fields are refused before any lookup. A wrong password on a known login and an
            // unknown login give different messages.
            Assert.Equal("請輸入登入名稱！", App.Login("", "admin"));
            Assert.Equal("請輸入密碼！", App.Login("admin", ""));
            Assert.Equal("密碼錯誤！", App.Login("admin", "wrong"));
            Assert.Equal("登入名稱錯誤！", App.Login("nobody", "admin"));
            Assert.Null(App.Login("admin", "admin"));
            Assert.Equal("admin", rental.Common.LoginUser.Login);
            // Only the successful login counts.
            Assert.Equal(1, rental.Program.GetLoginCount());
        }

        // Each step runs when its probe finds the column or marker missing, and only then.
        [Fact]
        public void UpgradeAddsItsColumnsAndIndexesOnceNotTwice()
        {
            App.Start();
            DBController lDb = Common.DBController;
            // Each removal makes one upgrade step's probe find its column, index or marker
            // missing.
            Assert.True(lDb.ExecuteQuery("alter table [CustomerFeature] drop column fea_group_auto_id"));
            Assert.True(lDb.ExecuteQuery("drop index idx_cus_name"));
            Assert.True(lDb.ExecuteQuery("delete from [Settings] where SET_Key='upgrade_customer1'"));
            // A row that exists before the upgrade, to see what the new column is filled with on
            // old rows.
            lDb.ExecuteQuery("insert into [CustomerFeature] (fea_name) values ('a')");

            App.Call(typeof(Program), "Upgrade");
            // The first run fills -1 into rows that were there when the column was added.
            Assert.Equal(-1, lDb.ExecuteScalar<int>("select fea_group_auto_id from [CustomerFeature] where fea_name='a'"));
            Assert.Equal(1, lDb.ExecuteScalar<int>("select count(*) from sqlite_master where type='index' and name='idx_cus_name'"));

            // A row added after the column exists. The second run must not refill it, so it stays
            // null.
            lDb.ExecuteQuery("insert into [CustomerFeature] (fea_name) values ('b')");
            App.Call(typeof(Program), "Upgrade");
            Assert.Equal(1, lDb.ExecuteScalar<int>("select count(*) from [CustomerFeature] where fea_name='b' and fea_group_auto_id is null"));
            Assert.Equal(1, lDb.ExecuteScalar<int>("select count(*) from [Settings] where SET_Key='upgrade_customer1'"));
        }

        // The check Program.Main makes after login; false gives the register dialog, never the main menu.
        [Fact]
        public void LicenceRefusesPastTheTrialAndOverTheUserLimit()
        {
            App.StartAsAdmin();
            // With admin logged in, two more users in puts the count over this limit.
            Common.MaxUser = 2;
            DateTime lToday = Common.DBController.GetSystemDateTime().Date;
            Func<bool> lShowsMenu = () =>
            {
                // Each call makes a fresh licence, assigns it to lic.Licence and disposes it.
                using (lic.Licence = new lic(true)) return lic.Licence.CheckShowForm();
            };

            // 29 days into the trial the menu is still shown, but 30 days in (below) it is not.
            Common.SetSetting("startdate", lToday.AddDays(-29).ToString("yyyy/MM/dd"));
            Assert.True(lShowsMenu());
            // Admin plus b and c makes three users in, over MaxUser 2.
            Common.DBController.ExecuteQuery("insert into [User] (usr_login, usr_isin, usr_enabled) values ('b', 1, 1)");
            Common.DBController.ExecuteQuery("insert into [User] (usr_login, usr_isin, usr_enabled) values ('c', 1, 1)");
            Assert.False(lShowsMenu());

            Common.SetSetting("company", "測試公司");
            Common.SetSetting("serial", "AP");  // its check letter right, but too short to be a serial
            Assert.False(lShowsMenu());
            Common.SetSetting("serial", MadeUpSerial());
            // A serial whose check letter fits but that matches no company is still refused.
            Assert.False(lShowsMenu());
            // Back to one user in, but now past the trial, so it is refused for the date alone.
            Common.DBController.ExecuteQuery("update [User] set usr_isin=0 where usr_login<>'admin'");
            Common.SetSetting("startdate", lToday.AddDays(-30).ToString("yyyy/MM/dd"));
            Assert.False(lShowsMenu());

            // A registered copy has no trial.
            using (lic.Licence = new lic(true))
            {
                // Registered, the copy passes although the start date is still 30 days back.
                Licence.Register(lic.Licence);
                Assert.True(lic.Licence.CheckShowForm());
            }
            // Registering leaves the user limit as it was.
            Assert.Equal(2, Common.MaxUser);
        }

        // The admin's daily generation, as Program.Main runs it after login.
        [Fact]
        public void AutoGenerateRunsAtMostOnceADay()
        {
            App.StartAsAdmin();
            DateTime lToday = Common.DBController.GetSystemDateTime().Date;
            Func<bool> lGenerates = () =>
            {
                using (RulesGenerateForm lForm = new RulesGenerateForm())
                {
                    Program.AutoGenerate(lForm);
                    // Shown only when the day's generation runs.
                    bool lShown = lForm.Visible;
                    // With nothing to generate the form closes itself once the run ends.
                    for (DateTime lUntil = DateTime.Now.AddSeconds(10); lForm.Visible && DateTime.Now < lUntil; )
                        Application.DoEvents();
                    Assert.False(lForm.Visible);
                    return lShown;
                }
            };

            Assert.True(lGenerates());
            // The run records today as yyyy/MM/dd, and a second call the same day is not shown.
            Assert.Equal(lToday.ToString("yyyy/MM/dd"), Common.GetSetting("generate_date", ""));
            Assert.False(lGenerates());
            // A date of yesterday lets the next call run again.
            Common.SetSetting("generate_date", lToday.AddDays(-1).ToString("yyyy/MM/dd"));
            Assert.True(lGenerates());
        }

        // rental.exe /auto, as Program.Main's branch runs it, on a rule due today.
        [Fact]
        public void AutoSwitchGeneratesTodaysChargesFromARule()
        {
            App.Start();
            DBController lDb = Common.DBController;
            DateTime lToday = lDb.GetSystemDateTime().Date;
            lDb.ExecuteQuery("insert into [Flat] (flat_code, flat_type, flat_enabled) values ('A1', 1, 1)");
            // Charge item 2 is the 租金 of group 2 that a new database has.
            lDb.ExecuteQuery(string.Format("insert into [FlatRules] (flr_flat_auto_id, flr_acc_auto_id, flr_name, flr_amount, flr_day, flr_interval, flr_repeat, flr_enabled) values (1, 2, '租金 {{m}}/{{y}}', 5000, {0}, 0, 0, 1)", lToday.Day));

            using (RulesGenerateForm frmGenerate = new RulesGenerateForm())
            {
                var loDate = Common.DBController.GetSystemDateTime().Date;
                frmGenerate.MinForm = true;
                frmGenerate.Start(loDate, loDate, -1);
                Answer(() => frmGenerate.ShowDialog(), lForm =>
                {
                    Assert.Same(frmGenerate, lForm);
                    // The run starts once the form is shown; it is closed when the run is over.
                    Func<bool> lRunning = () =>
                    {
                        System.Threading.Thread lRun = App.Get<RulesGeneration>(lForm, "_Rules").MainThread;
                        // A null thread means the run has not started yet, so it counts as
                        // running.
                        return lRun == null || lRun.IsAlive;
                    };
                    // Events are pumped while waiting so the form can start and finish the run.
                    // The wait gives up after 20 s.
                    for (DateTime lUntil = DateTime.Now.AddSeconds(20); lRunning() && DateTime.Now < lUntil; System.Threading.Thread.Sleep(10))
                        Application.DoEvents();
                    Assert.False(lRunning(), "the generation did not end within 20 s");
                    App.Call(lForm, "aClose_Click", null, EventArgs.Empty);
                });
            }

            DataTable lExpense = lDb.Fill("select * from [FlatExpense] where exp_flr_auto_id=1");
            Assert.Equal(1, lExpense.Rows.Count);
            DataRow lRow = lExpense.Rows[0];
            // The doubled braces stored {m}/{y}, filled here with the month and year unpadded.
            Assert.Equal(string.Format("租金 {0}/{1}", lToday.Month, lToday.Year), lRow["exp_remark"]);
            Assert.Equal(5000m, Convert.ToDecimal(lRow["exp_amount"]));
            Assert.Equal(lToday, Convert.ToDateTime(lRow["exp_date"]).Date);
            // The charge takes its group from charge item 2, which belongs to group 2.
            Assert.Equal(2L, Convert.ToInt64(lRow["exp_grp_auto_id"]));
        }

        // What Program.Main does once the main menu closes, and the ping in between.
        [Fact]
        public void CheckedKeysAreRegisteredOnceAndLogoutClearsTheUser()
        {
            App.StartAsAdmin();
            DBController lDb = Common.DBController;
            // The apostrophe checks that the key is quoted when written. The doubled quote in the
            // count query matches it.
            Common.CheckUserKey("o'key");
            Program.UpdateCheckedKey();
            Program.UpdateCheckedKey();
            // Two updates register the key once.
            Assert.Equal(1, lDb.ExecuteScalar<int>("select count(*) from [SecurityList] where sec_key='o''key'"));

            lDb.ExecuteQuery("update [User] set usr_ping=null");
            Program.UserPing();
            Assert.Equal(1, lDb.ExecuteScalar<int>("select count(*) from [User] where usr_login='admin' and usr_ping is not null"));

            // True while a user is logged in. With no user the logout below has nothing to do and
            // returns false.
            Assert.True(Program.Logout());
            Assert.Equal(0, Program.GetLoginCount());
            Common.LoginUser = null;
            Assert.False(Program.Logout());
        }

        // The copy of the single-file database made at start.
        [Fact]
        public void BackupWritesTheDaysCopy()
        {
            App.Start();
            string lFile = Common.GetAppPath(Path.Combine("backup", "memdb_feemahjong_" + DateTime.Today.ToString("yyyyMMdd") + ".vdb3"));
            // Removed first so that a copy left by an earlier run cannot pass the check.
            if (File.Exists(lFile)) File.Delete(lFile);
            Common.SetSetting("backup-check", "1");

            backup.Backup();

            // Opens the copy as a database of its own and reads the setting written just before
            // the backup.
            DBController lCopy = new DBController();
            lCopy.Init(new DatabaseInfo() { Type = "VistaDB", Server = lFile, Database = "memdb_feemahjong" });
            Assert.Equal("1", lCopy.ExecuteScalar<string>("select SET_Value from [Settings] where SET_Key='backup-check'"));
        }

        // 關於我們 saves the company and serial; a serial that doesn't match leaves the copy unregistered.
        [Fact]
        public void AboutFormSavesCompanyAndSerialAndAWrongSerialStaysUnregistered()
        {
            App.StartAsAdmin();
            Common.MaxUser = 2;
            string lSerial = MadeUpSerial();
            using (var lForm = new rental.General.AboutForm())
            {
                App.Get<TextBox>(lForm, "aCompany").Text = "測試公司";
                App.Get<TextBox>(lForm, "aSerial").Text = lSerial;
                // A wrong serial shows no message: any window opening fails the test.
                Answer(() => App.Call(lForm, "aOk_Click", null, EventArgs.Empty));
                Assert.NotEqual(DialogResult.OK, lForm.DialogResult);
                Assert.Equal("序號不正確！", App.Get<Label>(lForm, "aStatus").Text);
            }
            Assert.False(Common.IsRegistered);
            Assert.Equal(2, Common.MaxUser);
            using (var lForm = new rental.General.AboutForm())
            {
                Assert.Equal("測試公司", App.Get<TextBox>(lForm, "aCompany").Text);
                Assert.Equal(lSerial, App.Get<TextBox>(lForm, "aSerial").Text);
                // The hardware key shown is drive C's number.
                Assert.Equal(memdb.main.GetHardDriveNumber("C"), App.Get<TextBox>(lForm, "aHDKey").Text);
                Assert.Equal("未註冊", App.Get<Label>(lForm, "aStatus").Text);
            }
        }

        // The main menu as Program.Main opens it, and its exit asking first.
        [Fact]
        public void MainMenuShowsTheCompanyAndButtonsAndAsksBeforeExit()
        {
            App.StartAsAdmin();
            Common.SetSetting("company", "測試公司");
            using (lic.Licence = new lic(true))
            {
                // Unregistered, the menu shows the demo title even though a company is set.
                using (var lMenu = new rental.MainMenu())
                    Assert.Equal("示範有限公司", lMenu.Title);

                Licence.Register(lic.Licence);
                using (var lMenu = new rental.MainMenu())
                {
                    Assert.Equal("測試公司", lMenu.Title);
                    Assert.Contains(" - admin - Database - v" + Common.GetVersion(), lMenu.Text);
                    List<memdb.controls.button> lButtons = lMenu.GetButtonList();
                    foreach (string lCaption in new[] { "麻雀館平面圖", "客戶資料", "物業管理", "會計管理", "系統設定", "退出" })
                        Assert.True(lButtons.Single(_Button => _Button.Caption == lCaption).Enabled, lCaption);

                    lMenu.Show();
                    // Cancel keeps the menu open, and only the confirmation lets it close.
                    Answer(lMenu.Close, lAsk => App.Call(Assert.IsType<rental.General.OkCancalForm>(lAsk), "aCancel_Click", null, EventArgs.Empty));
                    Assert.True(lMenu.Visible);
                    Answer(lMenu.Close, lAsk => Ok(lAsk));
                    Assert.False(lMenu.Visible);
                }
            }
        }

        // 員工管理 adds a staff account; its ticked rights decide what it may open after login.
        [Fact]
        public void StaffAccountGetsTheRightsTickedForIt()
        {
            App.StartAsAdmin();
            Answer(() => Assert.True(UserEdit.ShowEditForm(null)), lForm =>
            {
                UserEdit lEdit = Find<UserEdit>(lForm);
                App.Get<TextBox>(lEdit, "aLogin").Text = "clerk";
                App.Get<TextBox>(lEdit, "aName").Text = "文員";
                App.Get<TextBox>(lEdit, "aPassword").Text = "pw1";
                var lNodes = App.Get<Dictionary<string, TreeNode>>(App.Get<UserSecurity>(lEdit, "aUserSecurity"), "_NodeList");
                lNodes["setup"].Checked = true;
                lNodes["setup-user"].Checked = true;
                // A ticked right and an unticked one show different images.
                Func<TreeNode, byte[]> lImage = _Node => (byte[])new System.Drawing.ImageConverter().ConvertTo(_Node.TreeView.ImageList.Images[_Node.ImageIndex], typeof(byte[]));
                // The image is compared as bytes, because two Image objects are never equal by
                // reference.
                Assert.NotEqual(lImage(lNodes["setup"]), lImage(lNodes["floorplan"]));
                Click(lForm, "儲存");
            });

            Assert.Null(App.Login("clerk", "pw1"));
            Common.RefreshUserSecurity();
            Assert.True(Common.CheckUserKey("setup"));
            using (var lSetup = new rental.Menu.SystemSetupForm())
            {
                List<memdb.controls.button> lButtons = lSetup.GetButtonList();
                Assert.True(lButtons.Single(_Button => _Button.Caption == "員工管理").Enabled);
                // 大廈資料 needs a right that was not ticked.
                Assert.False(lButtons.Single(_Button => _Button.Caption == "大廈資料").Enabled);
            }
        }

        // 日誌記錄 lists what a user did, with the user's name and the kind of entry.
        [Fact]
        public void UserLogListsTheUsersActions()
        {
            App.StartAsAdmin();
            rental.Log.UserLog.KeepLog("paid", rental.Log.UserLog.UserLogType.System, "收款 100", 5);

            DataView lShown = null;
            Answer(() => rental.Log.UserLog.OnShowListing(new memdb.controls.button() { Caption = "日誌記錄" }, null), lForm =>
            {
                lShown = Find<memdb.controls.grid>(lForm).GetDataView();
                Click(lForm, "關閉");
            });

            DataRowView lRow = lShown.Cast<DataRowView>().Single();
            Assert.Equal("admin", lRow["usr_name"]);
            Assert.Equal("paid", lRow["log_group"]);
            // The System log type is listed as 系統.
            Assert.Equal("系統", lRow["type"]);
            Assert.Equal("收款 100", lRow["log_description"]);
        }

        /// <summary>
        /// A serial of the right shape (its last letter the check letter memdb.main.IsValidKey wants)
        /// that was made up, so it matches no company.
        /// </summary>
        private static string MadeUpSerial()
        {
            string lBody = "ABCDEFGHIJKLMNOPQRSTUVWX";
            // The check letter is A plus the sum of the character codes mod 25. Here A to X sum to
            // 1,836, and 1,836 % 25 = 11, giving 'L'. For "AP", 65 % 25 = 15 gives 'P'.
            return lBody + (char)(lBody.Sum(_Char => (int)_Char) % 25 + 65);
        }
    }
}
