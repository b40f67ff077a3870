using System;
using System.Windows.Forms;

namespace rental.General
{
    /// <summary>
    /// Commission share of a play log, kept as text "customer/company", e.g. "3/7" (read back by
    /// Common.GetPercent). Preset shares come from the setting commission_comp, "|"-separated.
    /// An empty value means no commission.
    /// </summary>
    public partial class CommissionInput : UserControl
    {
        public CommissionInput()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The presets are read from the database when shown, not when built.
            if (!this.DesignMode) LoadPreset();
        }

        /// <summary>
        /// Ticked, the commission is removed: GetValue gives "" whatever the shares say.
        /// </summary>
        public bool IsDelete
        {
            get { return this.aDelete.Checked; }
            set { this.aDelete.Checked = value; }
        }

        public void ShowCommand(bool pShow)
        {
            this.aCommandPanel.Visible = pShow;
        }

        /// <summary>
        /// "customer/company", or "" when removed or both shares are 0.
        /// </summary>
        public string GetValue()
        {
            if (IsDelete) return "";
            int _Customer = Convert.ToInt32(Math.Round(this.aCustomerShare.GetValue(), 0));
            int _Company = Convert.ToInt32(Math.Round(this.aCompanyShare.GetValue(), 0));
            if (_Customer + _Company <= 0) return "";
            return string.Format("{0}/{1}", _Customer, _Company);
        }

        /// <summary>
        /// Takes "customer/company"; anything else (e.g. "" or the grid's "-") clears both shares.
        /// </summary>
        public void SetValue(string pValue)
        {
            int _Customer = 0;
            int _Company = 0;
            string _Value = (pValue ?? "").Trim();
            int i = _Value.IndexOf("/");
            if (i >= 0)
            {
                if (!int.TryParse(_Value.Substring(0, i), out _Customer) || !int.TryParse(_Value.Substring(i + 1), out _Company))
                {
                    _Customer = 0;
                    _Company = 0;
                }
            }
            this.aCustomerShare.SetValue(_Customer.ToString(), "f0");
            this.aCompanyShare.SetValue(_Company.ToString(), "f0");
            this.IsDelete = false;
        }

        private void LoadPreset()
        {
            string _Setting = Common.GetSetting("commission_comp", "");
            foreach (string _Item in _Setting.Split("|".ToCharArray()))
            {
                string _Preset = _Item.Trim();
                if (_Preset.IndexOf("/") < 0) continue;
                Button _Button = new Button();
                _Button.Text = _Preset;
                _Button.Size = new System.Drawing.Size(100, 50);
                _Button.TabStop = false;
                _Button.UseVisualStyleBackColor = true;
                _Button.Click += (sender, e) =>
                {
                    SetValue(_Preset);
                };
                this.aPresetPanel.Controls.Add(_Button);
            }
        }

        private void aDelete_CheckedChanged(object sender, EventArgs e)
        {
            this.aCustomerShare.Enabled = !this.aDelete.Checked;
            this.aCompanyShare.Enabled = !this.aDelete.Checked;
            this.aPresetPanel.Enabled = !this.aDelete.Checked;
        }

        private void aSave_Click(object sender, EventArgs e)
        {
            if (this.FindForm() != null) this.FindForm().DialogResult = DialogResult.OK;
        }

        private void aCancel_Click(object sender, EventArgs e)
        {
            if (this.FindForm() != null) this.FindForm().DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Edits the commission of one play log and its time segment (pPlayTimeAutoID, or the open
        /// one when below 0). True when saved.
        /// </summary>
        public static bool ShowForm(string pPercent, long pLogAutoID, long pPlayTimeAutoID)
        {
            bool _Result = false;
            using (Form _Form = new Form())
            {
                _Form.Text = "回扣";
                _Form.StartPosition = FormStartPosition.CenterScreen;
                _Form.FormBorderStyle = FormBorderStyle.FixedSingle;
                _Form.MaximizeBox = false;
                _Form.MinimizeBox = false;
                CommissionInput _Control = new CommissionInput();
                _Control.SetValue(pPercent);
                _Control.ShowCommand(true);
                _Form.ClientSize = _Control.Size;
                _Form.Controls.Add(_Control);
                _Control.Dock = DockStyle.Fill;
                if (_Form.ShowDialog() == DialogResult.OK)
                {
                    rental.Master.DB.Helper.UpdateLogCustomerPercent(pLogAutoID, _Control.GetValue(), pPlayTimeAutoID);
                    _Result = true;
                }
            }
            return _Result;
        }
    }
}
