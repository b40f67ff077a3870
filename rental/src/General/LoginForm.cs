/*
 * Checks the entered login name and password against enabled rows of the User table and, on a
 * match, records the session and sets DialogResult to OK so the caller can read Common.LoginUser.
 * aOk_Click does all of the checking: it first clears the current user, then rejects empty fields,
 * then looks up the login, compares the password and writes the login stamp. LoginForm_KeyDown
 * maps F4 and Escape onto the two buttons.
 */
using System;
using System.Windows.Forms;
using rental.Log;
using memdb;

namespace rental.General {
    public partial class LoginForm : Form {
        public LoginForm() {
            InitializeComponent();
        }

        private void aOk_Click(object sender, EventArgs e) {
            // Cleared first so that a failed or incomplete attempt leaves no user from an earlier
            // login.
            Common.LoginUser = null;

            // The login name is checked before the password, so only the first empty field is
            // reported.
            if (String.IsNullOrEmpty(aLogin.Text)) {
                aMessage.Text = "請輸入登入名稱！";
            }
            else if ( String.IsNullOrEmpty( aPassword.Text)) {
                aMessage.Text = "請輸入密碼！";
            }
            else {
                // Clears the message from an earlier failed attempt.
                aMessage.Text = "";

                if ( false && (String.Compare(aLogin.Text, "designer", false) == 0) && 
                      (String.Compare(aPassword.Text, "<DESIGNER_PASSWORD>", false) == 0 ) ) {
                    // 系統管理員
                    Common.LoginUser = new IxraFen.Security.User(-1, "admin", "designer");
                    Common.LoginUser.IsSystem = true;
                    this.DialogResult = DialogResult.OK;
                }
                else {

                    // The login text passes through Common.ReplaceSqlQuote before it goes into the
                    // query. If several rows match, only the first one is used.
                    System.Data.DataTable dt = Common.DBController.Fill(string.Format("select * from [User] where usr_login='{0}' and usr_enabled=1", Common.ReplaceSqlQuote(aLogin.Text)));
                    if (dt.Rows.Count > 0) {
                        string expectedPwd = aPassword.Text;
                        // Case-sensitive comparison. On a mismatch the failure is logged with the
                        // login name and the form stays open with no DialogResult set.
                        if (String.Compare(expectedPwd, dt.Rows[0]["usr_password"].ToString(),false)!=0) {
                            UserLog.KeepLog("Login", UserLog.UserLogType.System, "密碼錯誤: " + aLogin.Text, -1);
                            aMessage.Text = "密碼錯誤！";
                            return;
                        }
                        else {
                            string uip = Common.GetLocalIPAddress();//本機IP
                            // The time comes from the database rather than the local clock, so the
                            // stamps written below follow the server's time.
                            System.DateTime dt1 = Common.DBController.GetSystemDateTime();
                            bool isIn = Convert.ToInt32(memdb.main.GetValue(dt.Rows[0], "usr_isin", (Int32)0)) == 1;
                            string userIP = memdb.main.GetValue(dt.Rows[0], "usr_ip", "").ToString();
                            bool canRelogin = true;//是否可以直接登入

                            if (!dt.Rows[0].IsNull("usr_ping")) {//若上次操作時間在1小時內則標記為不可直接登入
                                DateTime lastPing = Convert.ToDateTime(dt.Rows[0]["usr_ping"]);
                                double minus = (dt1.Subtract(lastPing)).TotalHours;
                                if (minus < 1) {
                                    canRelogin = false;
                                }
                            }

                            // Writes the same timestamp, as yyyy/MM/dd HH:mm:ss, to both usr_last
                            // and usr_ping, and records the local IP with usr_isin set to 1.
                            bool result = Common.DBController.ExecuteQuery(string.Format(@"update [User] set usr_last = '{1}', usr_ping = '{1}', usr_ip='{2}', usr_isin=1 where _auto_id={0}",
                        dt.Rows[0]["_auto_id"], dt1.ToString("yyyy/MM/dd HH:mm:ss"), uip));
                            Common.LoginUser = new IxraFen.Security.User(Convert.ToInt64(dt.Rows[0]["_auto_id"]),
                                dt.Rows[0]["usr_login"].ToString(), dt.Rows[0]["usr_name"].ToString());
                            // Only a usr_issystem value of 1 gives the system flag.
                            Common.LoginUser.IsSystem = (Convert.ToInt64(dt.Rows[0]["usr_issystem"]) == 1);
                        }
                    }
                    else {
                        aMessage.Text = "登入名稱錯誤！";
                        return;
                    }

                    // Reached only after a matching password. Setting DialogResult closes the form
                    // when it is shown modally.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void aCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a text box has focus.
        /// PerformClick runs the same handlers as the buttons, and Handled stops further key
        /// processing.
        /// </summary>
        private void LoginForm_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F4) {
                aOk.PerformClick();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape) {
                aCancel.PerformClick();
                e.Handled = true;
            }
        }
    }
}
