/*
 * A modal dialog that collects either a password or a whole number through an on-screen keypad
 * control. The keypad's digit, back and clear events edit a text box. Pressing its enter button
 * passes the text box contents to CheckPasswordAction: true closes the dialog with OK, false shows
 * a message and clears the text. ShowPasswordForm builds the dialog, picks the mode, shows it and
 * returns the entry, or an empty string if closed. CheckAdminPassword uses it to check the first
 * system user's stored value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rental.General
{
    //密碼輸入視窗
    public class PasswordInputForm : Form
    {
        private System.Windows.Forms.Button aClose;

        private SelectionNumber aPasswordInput;
        TextBox aPassword;
        Label aCaption;
        private IContainer components = null;

        /// <summary>
        /// When left null, every enter press counts as a failure, so the dialog can only be left
        /// through the close button.
        /// </summary>
        public Func<string, bool> CheckPasswordAction = null;

        public PasswordInputForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the keypad control only exists once that has
            // built it.
            this.aPasswordInput.HideDisplayNumber(false);
        }

        public string Password
        {
            set
            {
                this.aPassword.Text = value;
            }
            get
            {
                return this.aPassword.Text;
            }
        }

        public decimal InputValue
        {
            set
            {
                this.aPasswordInput.Number = value;
            }
            get
            {
                return this.aPasswordInput.Number;
            }
        }

        public bool NagVisible
        {
            set
            {
                this.aPasswordInput.NagVisible = value;
            }
            get
            {
                return this.aPasswordInput.NagVisible;
            }
        }

        public void SetNoPassword()
        {
            aPassword.PasswordChar = '\0';
        }

        public string EnterCaption 
        {
            set
            {
                aPasswordInput.EnterCaption = value;
            }
            get
            {
                return aPasswordInput.EnterCaption;
            }
        }

        /// <summary>
        /// Switches to value mode: the password box is hidden and the window title shows in
        /// aCaption. ShowPasswordForm pairs this with an always-true check, so enter closes with
        /// OK.
        /// </summary>
        public void SetShowValueInput(decimal pValue)
        {
            this.SetNoPassword();
            this.NagVisible = true;
            this.EnterCaption = "確定";
            this.aPassword.Visible = false;
            this.aPasswordInput.HideDisplayNumber(true);
            this.aPasswordInput.UseFirstClear = true;
            this.aCaption.Visible = true;
            this.InputValue = pValue;
        }
        private void aClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and ShowPasswordForm then returns an
            // empty string.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void aPasswordInput_EnterPress(object sender, EventArgs e)
        {
            bool _Success = false;
            if (this.CheckPasswordAction != null)
            {
                // The check receives the text box contents, not the keypad's Number.
                _Success = this.CheckPasswordAction(this.aPassword.Text);
            }
            if (_Success == true)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {

                Common.ShowMessage("密碼不正確！", IxraFen.General.Message.MessageType.Info);
                // The form stays open after a failed check, so the user can type again.
                this.aPassword.Text = "";
            }
        }

        private void aPasswordInput_NumberChanged(object sender, EventArgs e)
        {
        }

        //檢查是否為管理階級
        public static bool CheckAdminPassword()
        {
            bool _Result = false;

            string _OriPassword = "";
            // Only the first matching row is read if several users are flagged as system.
            DataTable _dtUser = Common.DBController.Fill("select * from [User] where usr_issystem=1");
            if (_dtUser.Rows.Count > 0)
            {
                _OriPassword = _dtUser.Rows[0]["usr_password_other"].ToString();
            }

            // No row, or a blank stored value, grants access without showing the dialog.
            if (string.IsNullOrEmpty(_OriPassword))
            {
                _Result = true;
            }
            else
            {
                // The delegate writes the captured _Result on each attempt. A failed try followed
                // by closing the dialog leaves it false; a match sets it true and closes with OK.
                Func<string, bool> _AdminAction = delegate(string password)
                {
                    // The comparison is case-sensitive and uses the current culture.
                    _Result = string.Compare(_OriPassword, password, false) == 0;
                    return _Result;
                };

                // The outcome comes back through _Result, not through the returned string.
                string _EncryptAdminPassword = ShowPasswordForm("", _AdminAction);
            }
            return _Result;
        }

        /// <summary>
        /// 顯示密碼輸入或數值輸入
        /// </summary>
        /// <param name="pCaption"></param>
        /// <param name="pCheckPasswordAction"></param>
        /// <param name="pIsValueInput"></param>
        /// <param name="pValue"></param>
        /// <returns>不是數值輸入則回傳輸入的密碼</returns>
        public static string ShowPasswordForm(string pCaption, Func<string, bool> pCheckPasswordAction, bool pIsValueInput = false, decimal pValue = 0)
        {
            string _Result = "";
            using (PasswordInputForm aPasswordForm = new PasswordInputForm())
            {
                if (!string.IsNullOrEmpty(pCaption))
                {
                    aPasswordForm.Text = pCaption;
                }
                // In value mode pCheckPasswordAction is ignored.
                if (pIsValueInput == true)
                {
                    aPasswordForm.CheckPasswordAction = delegate(string value)
                    {
                        return true;
                    };
                    aPasswordForm.SetShowValueInput(pValue);
                }
                else
                {
                    aPasswordForm.CheckPasswordAction = pCheckPasswordAction;
                }
                if (aPasswordForm.ShowDialog() == DialogResult.OK)
                {
                	// Value mode formats with no decimals, for example InputValue 1500 gives
                	// "1500".
                	if (pIsValueInput == true)
                        _Result = aPasswordForm.InputValue.ToString("f0");
                	else
                    	_Result = aPasswordForm.Password;
                }
            }
            return _Result;
        }

        private void aPasswordInput_NumberClear(object sender, EventArgs e)
        {
            this.aPassword.Text = "";
            this.aPassword.Focus();
        }

        private void aPasswordInput_NumberKeyDown(object sender, SelectionNumber.NumberKeyDownArgs e)
        {
            // Appends the pressed digit and moves the caret to the end, so the next digit follows
            // it.
            this.aPassword.Text += e.Number;
            this.aPassword.SelectionStart = this.aPassword.Text.Length;
            this.aPassword.Focus();
        }

        private void aPasswordInput_NumberBack(object sender, EventArgs e)
        {
            // SendKeys goes to the focused control, so focus must be on the text box first. The
            // backspace deletes the character before the caret.
            this.aPassword.Focus();
            SendKeys.Send("{BACKSPACE}");
        }

        private void PasswordInputForm_TextChanged(object sender, EventArgs e)
        {
            // Keeps the caption label in step with the window title, which ShowPasswordForm may
            // set from pCaption.
            this.aCaption.Text = this.Text;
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
            this.aClose = new System.Windows.Forms.Button();
            this.aPassword = new System.Windows.Forms.TextBox();
            this.aPasswordInput = new SelectionNumber();
            aCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // aClose
            // 
            this.aClose.Location = new System.Drawing.Point(129, 405);
            this.aClose.Name = "aClose";
            this.aClose.Size = new System.Drawing.Size(96, 41);
            this.aClose.TabIndex = 0;
            this.aClose.Text = "關閉";
            this.aClose.UseVisualStyleBackColor = true;
            this.aClose.Click += new System.EventHandler(this.aClose_Click);
            // 
            // aPassword
            // 
            this.aPassword.Font = new System.Drawing.Font("Microsoft JhengHei UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aPassword.Location = new System.Drawing.Point(12, 19);
            this.aPassword.Name = "aPassword";
            this.aPassword.PasswordChar = '*';
            this.aPassword.Size = new System.Drawing.Size(354, 44);
            this.aPassword.TabIndex = 3;
            this.aPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.aPasswordInput.Caption = "";
            this.aPasswordInput.CaptionVisible = false;
            this.aPasswordInput.Decimal = 0;
            this.aPasswordInput.EnterCaption = "確定密碼";
            this.aPasswordInput.EnterVisible = true;
            this.aPasswordInput.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.aPasswordInput.Location = new System.Drawing.Point(3, 19);
            this.aPasswordInput.Margin = new System.Windows.Forms.Padding(5);
            this.aPasswordInput.MaxLength = 10;
            this.aPasswordInput.NagVisible = false;
            this.aPasswordInput.Name = "aPasswordInput";
            this.aPasswordInput.NoCaption = false;
            this.aPasswordInput.Number = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aPasswordInput.NumberAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.aPasswordInput.Size = new System.Drawing.Size(372, 357);
            this.aPasswordInput.TabIndex = 2;
            this.aPasswordInput.UseFirstClear = false;
            this.aPasswordInput.ValueState = true;
            this.aPasswordInput.EnterPress += new System.EventHandler(this.aPasswordInput_EnterPress);
            this.aPasswordInput.NumberChanged += new System.EventHandler(this.aPasswordInput_NumberChanged);
            this.aPasswordInput.NumberKeyDown += new System.EventHandler<SelectionNumber.NumberKeyDownArgs>(this.aPasswordInput_NumberKeyDown);
            this.aPasswordInput.NumberBack += new System.EventHandler(this.aPasswordInput_NumberBack);
            this.aPasswordInput.NumberClear += new System.EventHandler(this.aPasswordInput_NumberClear);
            // 
            // aCaption
            // 
            this.aCaption.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aCaption.Location = new System.Drawing.Point(12, 9);
            this.aCaption.Name = "aCaption";
            this.aCaption.Size = new System.Drawing.Size(354, 22);
            this.aCaption.TabIndex = 4;
            this.aCaption.Text = "-";
            this.aCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aCaption.Visible = false;
            // 
            // PasswordInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 468);
            this.Controls.Add(this.aCaption);
            this.Controls.Add(this.aPassword);
            this.Controls.Add(this.aPasswordInput);
            this.Controls.Add(this.aClose);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "密碼輸入";
            this.TextChanged += new System.EventHandler(this.PasswordInputForm_TextChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
