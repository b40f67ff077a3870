/*
 * A search bar for the trial balance, with a date, an event type, an owner list and a flat list.
 * Changing the type relabels the captions and reloads owners of that type, which reloads flats;
 * changing the owner reloads flats for that owner. Each owner and flat list starts with an
 * inserted row whose _auto_id is -1, standing for all entries. The search button, or Enter in the
 * date picker, raises OnSearch, and the host then reads the date, ids, event type and filter
 * title.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using memdb;
using System.Data;

namespace rental.Report.Account
{
    public class TrialBalanceReportSearch : UserControl
    {
        private memdb.controls.button aSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker aDate;
        private System.Windows.Forms.ComboBox aOwner;
        private System.Windows.Forms.Label aOwnerCaption;
        private System.Windows.Forms.ComboBox aFlatList;
        private System.Windows.Forms.Label aFlatListCaption;
        private System.Windows.Forms.ComboBox aType;

        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public event EventHandler OnSearch = delegate(object sender, EventArgs e)
        {
            //delegate so no need to check null
        };

        public TrialBalanceReportSearch()
        {
            InitializeComponent();
            // Binding the type list selects its first row, which runs aType_SelectedIndexChanged
            // and so loads the owner and flat lists.
            LoadEventType();
        }

        private void LoadEventType()
        {
            DataTable aTypeList = new DataTable();
            aTypeList.Columns.Add("_auto_id", typeof(long));
            aTypeList.Columns.Add("type_name", typeof(string));
            // GetEventType casts these ids straight to EventType, so 1 and 2 map back only if Flat
            // and Car have those numeric values.
            aTypeList.Rows.Add(1L, Common.GetEventCaption(EventType.Flat));
            aTypeList.Rows.Add(2L, Common.GetEventCaption(EventType.Car));

            aType.ValueMember = "_auto_id";
            aType.DisplayMember = "type_name";
            aType.DataSource = aTypeList;
        }

        public DateTime Date
        {
            get
            {
                // The time part is dropped on both read and write.
                return aDate.Value.Date;
            }
            set
            {
                aDate.Value = value.Date;
            }
        }

        private void aSearch_Click(object sender, EventArgs e)
        {
            OnSearch(this, new EventArgs());
        }

        private void aDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the date picker goes through the button click, so it follows the same
            // OnSearch path.
            if (e.KeyCode == Keys.Return) aSearch.PerformClick();
        }

        public long GetOwnerAutoID()
        {
            return Common.GetComboID(aOwner, -1);
        }

        public long GetFlatAutoID()
        {
            return Common.GetComboID(aFlatList, -1);
        }

        public long GetTypeAutoID()
        {
            return Common.GetComboID(aType, -1);
        }

        public EventType GetEventType()
        {
            return (EventType)GetTypeAutoID();
        }

        /// <summary>
        /// Ids above zero exclude the -1 all-rows. With an owner and flat A1 chosen the result is
        /// prefix + owner + " - A1", and with only a flat it is prefix + flat. With neither it is
        /// empty and no prefix is added, so the caption gets no extra line.
        /// </summary>
        public string GetFilterTitle(string pPrefix = "{r}")
        {
            string aResult = "";
            if (GetOwnerAutoID() > 0) aResult = aOwner.Text;
            if (GetFlatAutoID() > 0)
            {
                if (!string.IsNullOrEmpty(aResult)) aResult += " - " + aFlatList.Text; else aResult = aFlatList.Text;
            }
            if (string.IsNullOrEmpty(aResult)) return aResult; else return pPrefix + aResult;
        }

        public void LoadOwner(EventType pType)
        {
            DataTable aOwnerList = Common.DBController.Fill(string.Format("select * from [Owner] where own_type = {0} order by own_name", (int)pType));
            DataRow aRow = aOwnerList.NewRow();
            aRow["_auto_id"] = -1;
            // The all-row caption depends on the type; for any other type own_name stays null.
            if (pType == EventType.Flat) aRow["own_name"] = "[所有業主]"; else if (pType == EventType.Car) aRow["own_name"] = "[所有車主]";
            // Inserted at index 0 so it is the first entry in the list.
            aOwnerList.Rows.InsertAt(aRow, 0);

            aOwner.ValueMember = "_auto_id";
            aOwner.DisplayMember = "own_name";
            aOwner.DataSource = aOwnerList;

            // Flats are reloaded to match the newly bound owner list.
            RefreshFlat();
        }

        public void LoadFlat(long pOwner)
        {
            DataTable aList = null;

            // Any id above -1 filters by owner, and -1 lists every flat of the selected type;
            // RefreshFlat passes only ids above zero or -1.
            if (pOwner > -1)
                aList = Common.DBController.Fill(string.Format("select * from [Flat] where flat_own_auto_id = {0} and flat_type = {1} order by flat_code", pOwner, GetTypeAutoID()));
            else
                aList = Common.DBController.Fill(string.Format("select * from [Flat] where flat_type = {0} order by flat_code", GetTypeAutoID()));

            DataRow aRow = aList.NewRow();
            aRow["_auto_id"] = -1;
            aRow["flat_code"] = string.Format("[所有{0}]", Common.GetEventCaption(GetEventType()));
            aList.Rows.InsertAt(aRow, 0);

            aFlatList.ValueMember = "_auto_id";
            aFlatList.DisplayMember = "flat_code";
            aFlatList.DataSource = aList;
        }

        private void aOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshFlat();
        }

        private void aFlatList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void RefreshFlat()
        {
            // Only a real owner id narrows the flat list; the -1 all-row or no selection falls
            // back to every flat.
            if (Common.GetComboID(aOwner, -1) > 0)
            {
                LoadFlat(Common.GetComboID(aOwner, -1));
            }
            else
            {
                LoadFlat(-1);
            }
        }

        private void aType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Owner caption text follows the type, and the flat caption uses the type's event
            // caption; owners are then reloaded for that type.
            if (GetEventType() == EventType.Flat)
            {
                aOwnerCaption.Text = "業主";
            }
            else if (GetEventType() == EventType.Car)
            {
                aOwnerCaption.Text = "車主";
            }

            aFlatListCaption.Text = Common.GetEventCaption(GetEventType());

            LoadOwner(GetEventType());
        }

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">true 表示應處置受控資源和非受控資源，false 則僅處置非受控資源。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼
        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrialBalanceReportSearch));
            this.aSearch = new memdb.controls.button();
            this.label2 = new System.Windows.Forms.Label();
            this.aDate = new System.Windows.Forms.DateTimePicker();
            this.aOwner = new System.Windows.Forms.ComboBox();
            this.aOwnerCaption = new System.Windows.Forms.Label();
            this.aFlatList = new System.Windows.Forms.ComboBox();
            this.aFlatListCaption = new System.Windows.Forms.Label();
            this.aType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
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
            this.aSearch.Location = new System.Drawing.Point(779, 7);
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 50;
            this.label2.Text = "日期:";
            // 
            // aDate
            // 
            this.aDate.CustomFormat = "yyyy/MM/dd";
            this.aDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate.Location = new System.Drawing.Point(63, 8);
            this.aDate.Name = "aDate";
            this.aDate.Size = new System.Drawing.Size(131, 28);
            this.aDate.TabIndex = 0;
            this.aDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aDate_KeyDown);
            // 
            // aOwner
            // 
            this.aOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aOwner.FormattingEnabled = true;
            this.aOwner.IntegralHeight = false;
            this.aOwner.Location = new System.Drawing.Point(333, 8);
            this.aOwner.MaxDropDownItems = 20;
            this.aOwner.Name = "aOwner";
            this.aOwner.Size = new System.Drawing.Size(258, 28);
            this.aOwner.TabIndex = 2;
            this.aOwner.SelectedIndexChanged += new System.EventHandler(this.aOwner_SelectedIndexChanged);
            // 
            // aOwnerCaption
            // 
            this.aOwnerCaption.AutoSize = true;
            this.aOwnerCaption.Location = new System.Drawing.Point(282, 12);
            this.aOwnerCaption.Name = "aOwnerCaption";
            this.aOwnerCaption.Size = new System.Drawing.Size(45, 20);
            this.aOwnerCaption.TabIndex = 52;
            this.aOwnerCaption.Text = "業主:";
            // 
            // aFlatList
            // 
            this.aFlatList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aFlatList.FormattingEnabled = true;
            this.aFlatList.IntegralHeight = false;
            this.aFlatList.Location = new System.Drawing.Point(648, 8);
            this.aFlatList.MaxDropDownItems = 20;
            this.aFlatList.Name = "aFlatList";
            this.aFlatList.Size = new System.Drawing.Size(125, 28);
            this.aFlatList.TabIndex = 3;
            this.aFlatList.SelectedIndexChanged += new System.EventHandler(this.aFlatList_SelectedIndexChanged);
            // 
            // aFlatListCaption
            // 
            this.aFlatListCaption.AutoSize = true;
            this.aFlatListCaption.Location = new System.Drawing.Point(597, 12);
            this.aFlatListCaption.Name = "aFlatListCaption";
            this.aFlatListCaption.Size = new System.Drawing.Size(45, 20);
            this.aFlatListCaption.TabIndex = 53;
            this.aFlatListCaption.Text = "物業:";
            // 
            // aType
            // 
            this.aType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aType.FormattingEnabled = true;
            this.aType.IntegralHeight = false;
            this.aType.Location = new System.Drawing.Point(202, 8);
            this.aType.MaxDropDownItems = 20;
            this.aType.Name = "aType";
            this.aType.Size = new System.Drawing.Size(74, 28);
            this.aType.TabIndex = 1;
            this.aType.SelectedIndexChanged += new System.EventHandler(this.aType_SelectedIndexChanged);
            // 
            // TrialBalanceReportSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aType);
            this.Controls.Add(this.aFlatListCaption);
            this.Controls.Add(this.aFlatList);
            this.Controls.Add(this.aOwner);
            this.Controls.Add(this.aOwnerCaption);
            this.Controls.Add(this.aDate);
            this.Controls.Add(this.aSearch);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "TrialBalanceReportSearch";
            this.Size = new System.Drawing.Size(902, 48);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
