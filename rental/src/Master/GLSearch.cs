/*
 * A search bar with year and month drop-downs and a code text box, which raises OnSearch for the
 * hosting screen to read Year, Month and Code. Changing either drop-down or pressing Enter in the
 * code box calls PerformClick on the search button. Those paths therefore all run through
 * aSearch_Click, which raises the event and then empties the code box. The constructor fills the
 * year and month lists from the database date and two settings, with _Loading set so that filling
 * them does not start a search.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace rental.Master
{
    public class GLSearch : UserControl
    {
        /// <summary>
        /// Set to true only inside LoadDate; the input handlers return early while it is set.
        /// </summary>
        protected bool _Loading = false;
        protected Label label1;
        private ComboBox aMonth;
        private Label label4;
        private Label label9;
        private ComboBox aYear;
        private memdb.controls.button aSearch;
        protected TextBox aCode;
        /// <summary>
        /// Starting with an empty handler means OnSearch is never null when raised.
        /// </summary>
        public event EventHandler OnSearch = new EventHandler((sender, e) =>
        {
        });

        // 必要なデザイナ変数です。
        private System.ComponentModel.IContainer components = null;

        public GLSearch()
        {
            InitializeComponent();
            LoadDate();
        }
        private void aSearch_Click(object sender, EventArgs e)
        {
            // Subscribers read Code before Clear empties it, so swapping these two lines would
            // hand them an empty code.
            OnSearch(this, new System.EventArgs());
            Clear();
        }

        private void LoadDate()
        {
            // Setting aYear.Text and aMonth.Text below fires SelectedIndexChanged; this flag stops
            // those handlers from running a search during construction.
            _Loading = true;
            // The date comes from Common.DBController rather than the local clock, and .Date drops
            // the time part.
            DateTime today = Common.DBController.GetSystemDateTime().Date;
            int year = today.Year;

            int passYears = 5;
            int forecastYears = 3;

            string passYearsSetting = Common.GetSetting("passyears", "5");
            string forecastYearsSetting = Common.GetSetting("forecastyears", "3");

            // A non-numeric setting makes TryParse write 0 over the default above.
            int.TryParse(passYearsSetting, out passYears);
            int.TryParse(forecastYearsSetting, out forecastYears);

            // This is the first year in the list, not the selected one.
            year = year - passYears;

            aYear.Items.Clear();
            // With passYears = 5 and forecastYears = 3, a database year Y gives Y-5 through Y+3,
            // which is nine entries.
            for (int i = year; i < year + (passYears + 1 + forecastYears); i++)
            {
                aYear.Items.Add(i.ToString());
            }

            aMonth.Items.Clear();
            // Month items have no leading zero, so today.Month.ToString() below matches an item
            // exactly.
            for (int i = 1; i <= 12; i++)
            {
                aMonth.Items.Add(i.ToString());
            }

            aYear.Text = today.Year.ToString();
            aMonth.Text = today.Month.ToString();

            _Loading = false;
        }

        public void Clear()
        {
            aCode.Text = "";
        }
        public int Year
        {
            get
            {
                // An empty selection makes Convert.ToInt32 throw.
                return Convert.ToInt32(aYear.Text);
            }
            set
            {
                // Both combo boxes are DropDownList, so setting Text selects the matching item; if
                // that changes the selection, a search runs as if the user had picked it.
                aYear.Text = value.ToString();
            }
        }
        public int Month
        {
            get
            {
                return Convert.ToInt32(aMonth.Text);
            }
            set
            {
                aMonth.Text = value.ToString();
            }
        }
        public string Code
        {
            get
            {
                return aCode.Text;
            }
            set
            {
                aCode.Text = value;
            }
        }

        private void aYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            // PerformClick goes through aSearch_Click, so the code box is also cleared here.
            aSearch.PerformClick();
        }

        private void aMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            aSearch.PerformClick();
        }

        protected void aCOA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Loading) return;
            aSearch.PerformClick();
        }

        private void aCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (_Loading) return;
            // Other keys only edit the text; a search needs Enter.
            if (e.KeyCode == Keys.Enter)
            {
                aSearch.PerformClick();
            }
        }

        /// <summary>
        /// The handler subscriptions below are what connect the year, month, code and button
        /// controls to the search path.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GLSearch));
            this.label1 = new System.Windows.Forms.Label();
            this.aMonth = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.aYear = new System.Windows.Forms.ComboBox();
            this.aSearch = new memdb.controls.button();
            this.aCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(306, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 52;
            this.label1.Text = "編號:";
            // 
            // aMonth
            // 
            this.aMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aMonth.FormattingEnabled = true;
            this.aMonth.IntegralHeight = false;
            this.aMonth.Location = new System.Drawing.Point(218, 7);
            this.aMonth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aMonth.MaxDropDownItems = 10;
            this.aMonth.Name = "aMonth";
            this.aMonth.Size = new System.Drawing.Size(70, 28);
            this.aMonth.TabIndex = 1;
            this.aMonth.SelectedIndexChanged += new System.EventHandler(this.aMonth_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 20);
            this.label4.TabIndex = 50;
            this.label4.Text = "年份:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(167, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 20);
            this.label9.TabIndex = 51;
            this.label9.Text = "月份:";
            // 
            // aYear
            // 
            this.aYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aYear.FormattingEnabled = true;
            this.aYear.IntegralHeight = false;
            this.aYear.Location = new System.Drawing.Point(67, 7);
            this.aYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aYear.MaxDropDownItems = 10;
            this.aYear.Name = "aYear";
            this.aYear.Size = new System.Drawing.Size(84, 28);
            this.aYear.TabIndex = 0;
            this.aYear.SelectedIndexChanged += new System.EventHandler(this.aYear_SelectedIndexChanged);
            // 
            // aSearch
            // 
            this.aSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aSearch.BackgroundImage")));
            this.aSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aSearch.Caption = "尋找";
            this.aSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aSearch.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.aSearch.Image = global::rental.Properties.Resources.query;
            this.aSearch.Key = null;
            this.aSearch.Location = new System.Drawing.Point(610, 6);
            this.aSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aSearch.Name = "aSearch";
            this.aSearch.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aSearch.Size = new System.Drawing.Size(83, 31);
            this.aSearch.TabIndex = 3;
            this.aSearch.Text = "尋找";
            this.aSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aSearch.UseVisualStyleBackColor = false;
            this.aSearch.WidthCount = 1;
            this.aSearch.Click += new System.EventHandler(this.aSearch_Click);
            // 
            // aCode
            // 
            this.aCode.Location = new System.Drawing.Point(357, 7);
            this.aCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(161, 28);
            this.aCode.TabIndex = 2;
            this.aCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aCode_KeyDown);
            // 
            // GLSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aMonth);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.aYear);
            this.Controls.Add(this.aSearch);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "GLSearch";
            this.Size = new System.Drawing.Size(710, 46);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets the base
        /// class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
