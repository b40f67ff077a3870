/*
 * A search bar for a daily report. It offers a start and end date, a category list and a hide-zero
 * checkbox. The category list is filled from Listings rows with lst_type 6, with an all-categories
 * entry added at the top. Clicking the search button raises OnSearch, and the host then reads the
 * filter values through the public properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rental.Report
{
    public class FloorPlanDailyReportSearch : UserControl
    {
        /// <summary>
        /// Starts with an empty handler, so raising the event with no subscribers does not throw.
        /// </summary>
        public event EventHandler OnSearch = (object sender, EventArgs e) => { };
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker aStartDate;
        private System.Windows.Forms.DateTimePicker aEndDate;
        private System.Windows.Forms.Label label1;
        private memdb.controls.button aSearch;
        private System.Windows.Forms.ComboBox aType;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox aHideZero;
        private System.ComponentModel.IContainer components = null;

        public FloorPlanDailyReportSearch()
        {
            InitializeComponent();

            // LoadType must run after InitializeComponent, which creates aType.
            LoadType();
        }

        public void LoadType()
        {
            DataTable __Datas = Common.DBController.Fill(String.Format("select _auto_id, lst_name from Listings where lst_type = {0}", 6L));

            // Adds a row with id -1 at index 0, so the list opens with the all-categories entry.
            DataRow __Row = __Datas.NewRow();
            __Row["_auto_id"] = -1;
            __Row["lst_name"] = "[所有]";
            __Datas.Rows.InsertAt(__Row, 0);

            aType.DataSource = new DataView(__Datas);
            aType.DisplayMember = "lst_name";
            aType.ValueMember = "_auto_id";
        }

        private void aSearch_Click(object sender, EventArgs e)
        {
            OnSearch(this, new System.EventArgs());
        }

        public long CustomerType
        {
            get
            {
                // The -1L passed here is the same id given to the inserted all-categories row.
                return Common.GetComboID(aType, -1L);
            }
            set
            {
                // Matches against _auto_id, the combo's ValueMember.
                aType.SelectedValue = value;
            }
        }

        public DateTime StartDate
        {
            get
            {
                // Date drops the picker's time of day and returns midnight of the chosen day.
                return aStartDate.Value.Date;
            }
            set
            {
                aStartDate.Value = value.Date;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return aEndDate.Value.Date;
            }
            set
            {
                aEndDate.Value = value.Date;
            }
        }

        public bool HideZero
        {
            get
            {
                // InitializeComponent sets this checkbox as checked by default.
                return aHideZero.Checked;
            }
            set
            {
                aHideZero.Checked = value;
            }
        }

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置代管資源則為 true，否則為 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloorPlanDailyReportSearch));
            this.aStartDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.aEndDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.aSearch = new memdb.controls.button();
            this.aType = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.aHideZero = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // aStartDate
            // 
            this.aStartDate.CustomFormat = "yyyy/MM/dd";
            this.aStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aStartDate.Location = new System.Drawing.Point(51, 7);
            this.aStartDate.Margin = new System.Windows.Forms.Padding(5);
            this.aStartDate.Name = "aStartDate";
            this.aStartDate.Size = new System.Drawing.Size(134, 28);
            this.aStartDate.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.label2.Location = new System.Drawing.Point(5, 11);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 52;
            this.label2.Text = "日期:";
            // 
            // aEndDate
            // 
            this.aEndDate.CustomFormat = "yyyy/MM/dd";
            this.aEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aEndDate.Location = new System.Drawing.Point(207, 7);
            this.aEndDate.Margin = new System.Windows.Forms.Padding(5);
            this.aEndDate.Name = "aEndDate";
            this.aEndDate.Size = new System.Drawing.Size(134, 28);
            this.aEndDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.label1.Location = new System.Drawing.Point(188, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 20);
            this.label1.TabIndex = 54;
            this.label1.Text = "-";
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
            this.aSearch.Location = new System.Drawing.Point(701, 6);
            this.aSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aSearch.Name = "aSearch";
            this.aSearch.ShortcutKey = System.Windows.Forms.Keys.None;
            this.aSearch.Size = new System.Drawing.Size(83, 31);
            this.aSearch.TabIndex = 4;
            this.aSearch.Text = "尋找";
            this.aSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.aSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.aSearch.UseVisualStyleBackColor = false;
            this.aSearch.WidthCount = 1;
            this.aSearch.Click += new System.EventHandler(this.aSearch_Click);
            // 
            // aType
            // 
            this.aType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aType.FormattingEnabled = true;
            this.aType.Location = new System.Drawing.Point(400, 7);
            this.aType.Name = "aType";
            this.aType.Size = new System.Drawing.Size(137, 28);
            this.aType.TabIndex = 2;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(349, 11);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(45, 20);
            this.label23.TabIndex = 96;
            this.label23.Text = "類別:";
            // 
            // aHideZero
            // 
            this.aHideZero.AutoSize = true;
            this.aHideZero.Checked = true;
            this.aHideZero.CheckState = System.Windows.Forms.CheckState.Checked;
            this.aHideZero.Location = new System.Drawing.Point(555, 9);
            this.aHideZero.Name = "aHideZero";
            this.aHideZero.Size = new System.Drawing.Size(125, 24);
            this.aHideZero.TabIndex = 3;
            this.aHideZero.Text = "不顯示 0 金額";
            this.aHideZero.UseVisualStyleBackColor = true;
            // 
            // FloorPlanDailyReportSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aHideZero);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.aType);
            this.Controls.Add(this.aSearch);
            this.Controls.Add(this.aEndDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aStartDate);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FloorPlanDailyReportSearch";
            this.Size = new System.Drawing.Size(874, 43);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
