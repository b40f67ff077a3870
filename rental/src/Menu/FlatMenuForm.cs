/*
 * Builds the property-management main menu. It first reads [AccountGroup] and adds one button for
 * group 2. That button opens a GroupItemMenuForm set up for EventType.Flat. Fixed buttons follow
 * for listings, the event calendar, settings, imports and SMS, each gated by its own
 * Common.CheckUserKey result. OnSendSMS shows a modal dialog that checks the input, sends the
 * message through SMS.SendSMS, and closes only when the send succeeds.
 */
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
        /// <summary>
        /// Holds the designer container. It is created in InitializeComponent and disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The database query runs every time this menu is constructed, so group captions reflect
        /// the table at that moment.
        /// </summary>
        public FlatMenuForm()
        {
            this.components = null;
            this.InitializeComponent();

            // Rows come in _auto_id order. If no row has id 2, the menu gets no group button at
            // all.
            DataTable dt = Common.DBController.Fill("select * from [AccountGroup] order by _auto_id");
            // Starts at 2 so that the first group button gets F2. Rows skipped by continue never
            // reach the increment, so the counter only counts buttons that were actually added.
            int btnKeyCount = 2;
            foreach (DataRow dr in dt.Rows)
            {
                // Convert.ToInt64 throws if _auto_id is DBNull, which would abort the menu's
                // construction.
                long _AutoID = Convert.ToInt64(dr["_auto_id"]);
                // A DBNull grp_name gives an empty caption, because DBNull.ToString returns an
                // empty string.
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
                // The visibility key is built from the event type, the group id and "-group-".
                // Group 2 gives "flat-group-2".
                this.AddButton(_Name, "money", btnKey, 1, (sender, e) =>
                {
                    // Each click builds a new submenu. GroupAutoID and Type are set before
                    // LoadButtion because LoadButtion computes its keys from them.
                    GroupItemMenuForm menuForm = new GroupItemMenuForm();
                    menuForm.GroupAutoID = _AutoID;
                    menuForm.Type = EventType.Flat;
                    menuForm.LoadButtion(_Name);
                    // The title is the event caption joined to the group name with " - ". The path
                    // is this menu's PathCaption plus ".1" for the F2 button.
                    menuForm.ShowForm(this, Common.GetEventCaption(menuForm.Type) + " - " + _Name, this.PathCaption + "." + _Count.ToString());
                }, null, Common.CheckUserKey(EventType.Flat.ToString().ToLower() + "-group-" + _AutoID.ToString()));
                // Not reached for skipped rows, so the counter stays at 2 until group 2 has its
                // button.
                btnKeyCount++;
            }
            // F5 is fixed here. Only group 2 can take a key from the loop, so that key is always
            // F2.
            this.AddButton("麻雀館管理",
                "card", Keys.F5, 1, (sender, e) =>
                {
                    rental.Master.FloorPlanEdit.OnShowListing(sender, e);
                }, null, Common.CheckUserKey("floorplan"));

            // Keys.None means this button has no keyboard shortcut.
            this.AddButton("事件管理",
                "card", Keys.None, 1, (sender2, e2) =>
                {
                    rental.Master.EventEdit.OnShowListingFlat(sender2, e2, EventType.Flat);
                }, null, Common.CheckUserKey("flat-event"));

            this.AddButton("物業資料",
                "card", Keys.F3, 1, (sender, e) =>
                {
                    rental.Master.FlatEdit.OnShowListing(sender, e, EventType.Flat);
                }, null, Common.CheckUserKey("flat"));

            this.AddButton("合約管理",
                "card", Keys.F4, 1, (sender2, e2) =>
                {
                    rental.Master.FloorPlanContractEdit.OnShowListing(sender2, e2, EventType.Flat);
                }, null, Common.CheckUserKey("contract"));

            // The handler is passed as a method group. This button uses the same "flat-event" key
            // as event management, so the two buttons show or hide together.
            this.AddButton("事件日曆",
                "card", Keys.F6, 1, rental.General.EventCalendar.OnShowForm, null, Common.CheckUserKey("flat-event"));

            this.AddButton("合約類型",
                "setup", Keys.F7, 1, rental.Master.ContractTypeEdit.OnShowListing, null, Common.CheckUserKey("contracttype"));

            this.AddButton("到期設定",
                "setup", Keys.F8, 1, rental.Master.ExpiryEdit.OnShowListing, null, Common.CheckUserKey("expiry"));

            this.AddButton("收費規則",
                "setup", Keys.F10, 1, rental.Master.RulesEdit.OnShowListing, null, Common.CheckUserKey("flat-rules"));

            // Import buttons reuse FlatEdit's static handlers. Each has its own key, so importing
            // rules can be allowed separately from importing property data.
            this.AddButton("匯入物業資料",
                "setup", Keys.F11, 1, rental.Master.FlatEdit.OnImport, null, Common.CheckUserKey("flat-import"));

            this.AddButton("匯入收費規則",
                "setup", Keys.None, 1, rental.Master.FlatEdit.OnImportAutoGen, null, Common.CheckUserKey("flat-import-rules"));

            this.AddButton("發送短訊",
                "money", Keys.None, 1, OnSendSMS, null, Common.CheckUserKey("flat-sms"));

            // Spacers push the exit button away from the feature buttons.
            this.AddButtonSpace(1);
            // The exit button always receives true, so it shows for every user.
            this.AddButton("退出",
                "cancel", Keys.Escape, 1, (sender, e) =>
                {
                    this.Close();
                }, null, true);

            // Called after every button has been added.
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

        /// <summary>
        /// 發送短訊: one message to one number through the sms_link gateway (SMS.SendSMS), logged
        /// in [Reminder] as a general notice.
        /// </summary>
        private void OnSendSMS(object sender, memdb.controls.ButtonClickArgs e)
        {
            // Controls are placed at fixed pixel positions inside a 500×180 panel, which is then
            // added to the dialog.
            Label _TelCaption = new Label() { Text = "電話:", Location = new Point(10, 13), AutoSize = true };
            TextBox _Tel = new TextBox() { Location = new Point(80, 10), Width = 200 };
            Label _ContentCaption = new Label() { Text = "內容:", Location = new Point(10, 48), AutoSize = true };
            TextBox _Content = new TextBox() { Location = new Point(80, 45), Size = new Size(400, 120), Multiline = true };
            Panel _Panel = new Panel() { Size = new Size(500, 180) };
            _Panel.Controls.AddRange(new Control[] { _TelCaption, _Tel, _ContentCaption, _Content });

            // The using block disposes the dialog after ShowDialog returns.
            using (memdb.controls.editform _Form = new memdb.controls.editform())
            {
                _Form.ButtonPanelDockStyle = DockStyle.Bottom;
                _Form.Text = ((memdb.controls.button)sender).Caption;
                _Form.AddButton("發送", "save", Keys.F4, false, (sender2, e2) =>
                {
                    // Trim makes whitespace-only input count as empty. Either field empty shows an
                    // error and leaves the dialog open.
                    if (string.IsNullOrEmpty(_Tel.Text.Trim()) || string.IsNullOrEmpty(_Content.Text.Trim()))
                    {
                        Common.ShowMessage("請輸入電話及內容！", IxraFen.General.Message.MessageType.Error);
                        return;
                    }
                    // The phone number is trimmed, but the content is sent exactly as typed.
                    if (SMS.SendSMS(_Tel.Text.Trim(), _Content.Text, -1, (int)NoticeDocumentType.General))
                    {
                        Common.ShowMessage("短訊已發送。", IxraFen.General.Message.MessageType.Information);
                        // On a modal form, setting DialogResult closes the dialog. After a failed
                        // send the dialog stays open so the user can retry.
                        _Form.DialogResult = DialogResult.OK;
                    }
                    else
                        Common.ShowMessage("未能發送短訊！", IxraFen.General.Message.MessageType.Error);
                });
                _Form.AddButton("關閉", "cancel", Keys.F12, false, (sender2, e2) =>
                {
                    // Closes without sending. ShowDialog then returns, and the using block
                    // disposes the form.
                    _Form.Close();
                });
                // The buttons are refreshed first, then the panel is added so it fills the content
                // area.
                _Form.RefreshButton();
                _Form.AddContent(_Panel, true);
                _Form.ShowDialog();
            }
        }
    }
}
