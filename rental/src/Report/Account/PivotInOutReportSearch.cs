/*
 * A WinForms search bar where the user picks a year, a month, a category and an owner, then
 * presses the search button to raise OnSearch; the host reads the choices back through the getters
 * and the Year and Month properties. The constructor fills the year and month lists from the
 * database's system date, fills the category list with the two event types, then hides the
 * category box. Changing the category reloads the owner list from the Owner table and puts an
 * "all" entry first. HideOwner and HideMonth hide parts of the bar and move the search button
 * left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace rental.Report.Account {
	public class PivotInOutReportSearch : UserControl {
		private Panel aDatePanel;
		private Label label4;
		private ComboBox aMonth;
		private ComboBox aYear;
		private Label aMonthCaption;
		private memdb.controls.button aSearch;
		private ComboBox aOwner;
		private Label aOwnerCaption;
		private ComboBox aType;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Starts as an empty delegate, so aSearch_Click can invoke it with no subscribers and no
		/// null check.
		/// </summary>
		public event EventHandler OnSearch = delegate {};

		public PivotInOutReportSearch() {
			InitializeComponent();
			LoadDate();
			LoadEventType();
			aType.Visible = false;
		}

		private void LoadEventType() { //定義或一類型
			System.Data.DataTable iTable = new System.Data.DataTable();

			iTable.Columns.Add("_auto_id", typeof(long));
			iTable.Columns.Add("type_name", typeof(string));

			// Each row id is the enum's numeric value, so GetEventType can cast the selected id
			// straight back to EventType.
			iTable.Rows.Add(new object[] { (long)EventType.Flat, Common.GetEventCaption(EventType.Flat) });
			iTable.Rows.Add(new object[] { (long)EventType.Car, Common.GetEventCaption(EventType.Car) });

			aType.ValueMember = "_auto_id";
			aType.DisplayMember = "type_name";
			aType.DataSource = iTable;
		}

		public void LoadOwner(EventType pType) {
			 // The type goes into the SQL text only as its integer value.
			 var iTb = Common.DBController.Fill(string.Format("select * from [Owner] where own_type = {0} order by own_name", (int)pType));
            var iRow = iTb.NewRow();
            // The id -1 marks the "all" row inserted at index 0; a type other than Flat or Car
            // leaves its name unset.
            iRow["_auto_id"] = -1;

            if (pType == EventType.Flat) iRow["own_name"] = "[所有業主]";
            else if (pType == EventType.Car) iRow["own_name"] = "[所有車主]";

            iTb.Rows.InsertAt(iRow, 0);

            aOwner.ValueMember = "_auto_id";
            aOwner.DisplayMember = "own_name";
            aOwner.DataSource = iTb;
        }

		//業主 和 車主依照 使用者選的品項(類型)做業主 和 車主搜尋
		public void SetTypeAutoID(long pAutoID) {
			aType.SelectedValue = pAutoID;
		}

		public long GetTypeAutoID() {
			return Common.GetComboID(aType, -1);
		}

		//業主 和 車主依照 使用者選的品項(類型)做業主 和 車主搜尋
		public EventType GetEventType() {
			return (EventType)GetTypeAutoID();
		}

		//按此隱藏業主
		public void HideOwner() {
			aOwner.Visible = false;
			aOwnerCaption.Visible = false;
			if (aMonth.Visible) {
				// The button moves to 20 pixels past the month box only while that box is shown.
				aSearch.Left = aMonth.Right + 20;
				aSearch.BringToFront();
			}
		}

		//按此隱藏日期月份
		public void HideMonth() {
			aMonth.Visible = false;
			aMonthCaption.Visible = false;
			aOwner.Visible = false;
			aOwnerCaption.Visible = false;
			// aType is placed after the year box and then hidden, so the search button lands 20
			// pixels past where aType would end.
			aType.Left = aYear.Right + 20;
			aType.Visible = false;
			aSearch.Left = aType.Right + 20;
			aSearch.BringToFront();
		}

		//日期資訊
		private void LoadDate() {
			DateTime iDate = Common.DBController.GetSystemDateTime().Date;
			int iStart = iDate.Year;
			int iBefore = 10;
			int iAfter = 3;

			iStart -= iBefore;
			aYear.Items.Clear();
			// For a system year Y this adds Y-10 through Y+3, which is 14 entries.
			for (int i = iStart; i < iStart + (iBefore + 1 + iAfter); i++) {
				aYear.Items.Add(i.ToString());
			}

			aMonth.Items.Clear();
			for (int i = 1; i <= 12; i++) {
				aMonth.Items.Add(i.ToString());
			}

			aYear.Text = iDate.Year.ToString();
			aMonth.Text = iDate.Month.ToString();
		}

		//搜尋按紐事件
		private void aSearch_Click(object sender, EventArgs e) {
			OnSearch(this, new EventArgs());
		}

		public void PerformSearch() {
			// Does nothing while the button is disabled.
			if (aSearch.Enabled) aSearch.PerformClick();
		}

		public long GetOwnerAutoID() {
			return Common.GetComboID(aOwner, -1);
		}

		public string GetOwnerName() {
			return aOwner.Text;
		}

		public int Year {
			get {
				// Parses the combo text, so an empty selection makes Convert.ToInt32 throw.
				return Convert.ToInt32(aYear.Text);
			}
			set {
				aYear.Text = value.ToString();
			}
		}

		public int Month {
			get {
				return Convert.ToInt32(aMonth.Text);
			}
			set {
				aMonth.Text = value.ToString();
			}
		}

		private void aType_SelectedIndexChanged(object sender, EventArgs e) {
			// The caption changes only for Flat or Car, but the owner list reloads for any type.
			if (GetEventType() == EventType.Flat) {
				aOwnerCaption.Text = "業主";
			} else if (GetEventType() == EventType.Car) {
				aOwnerCaption.Text = "車主";
			}
			LoadOwner(GetEventType());
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PivotInOutReportSearch));
			this.aDatePanel = new Panel();
			this.aOwner = new ComboBox();
			this.aOwnerCaption = new Label();
			this.label4 = new Label();
			this.aMonth = new ComboBox();
			this.aYear = new ComboBox();
			this.aMonthCaption = new Label();
			this.aSearch = new memdb.controls.button();
			this.aType = new ComboBox();
			this.aDatePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// aDatePanel
			// 
			this.aDatePanel.Controls.Add(this.aType);
			this.aDatePanel.Controls.Add(this.aOwner);
			this.aDatePanel.Controls.Add(this.aOwnerCaption);
			this.aDatePanel.Controls.Add(this.label4);
			this.aDatePanel.Controls.Add(this.aMonth);
			this.aDatePanel.Controls.Add(this.aYear);
			this.aDatePanel.Controls.Add(this.aMonthCaption);
			this.aDatePanel.Location = new Point(3, 7);
			this.aDatePanel.Name = "aDatePanel";
			this.aDatePanel.Size = new Size(591, 38);
			this.aDatePanel.TabIndex = 0;
			// 
			// aOwner
			// 
			this.aOwner.DropDownStyle = ComboBoxStyle.DropDownList;
			this.aOwner.FormattingEnabled = true;
			this.aOwner.IntegralHeight = false;
			this.aOwner.Location = new Point(424, 5);
			this.aOwner.MaxDropDownItems = 20;
			this.aOwner.Name = "aOwner";
			this.aOwner.Size = new Size(141, 28);
			this.aOwner.TabIndex = 3;
			// 
			// aOwnerCaption
			// 
			this.aOwnerCaption.AutoSize = true;
			this.aOwnerCaption.Location = new Point(373, 9);
			this.aOwnerCaption.Name = "aOwnerCaption";
			this.aOwnerCaption.Size = new Size(45, 20);
			this.aOwnerCaption.TabIndex = 54;
			this.aOwnerCaption.Text = "業主:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(3, 9);
			this.label4.Name = "label4";
			this.label4.Size = new Size(45, 20);
			this.label4.TabIndex = 42;
			this.label4.Text = "年份:";
			// 
			// aMonth
			// 
			this.aMonth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.aMonth.FormattingEnabled = true;
			this.aMonth.IntegralHeight = false;
			this.aMonth.Location = new Point(198, 5);
			this.aMonth.Margin = new Padding(3, 4, 3, 4);
			this.aMonth.MaxDropDownItems = 10;
			this.aMonth.Name = "aMonth";
			this.aMonth.Size = new Size(70, 28);
			this.aMonth.TabIndex = 1;
			// 
			// aYear
			// 
			this.aYear.DropDownStyle = ComboBoxStyle.DropDownList;
			this.aYear.FormattingEnabled = true;
			this.aYear.IntegralHeight = false;
			this.aYear.Location = new Point(54, 5);
			this.aYear.Margin = new Padding(3, 4, 3, 4);
			this.aYear.MaxDropDownItems = 10;
			this.aYear.Name = "aYear";
			this.aYear.Size = new Size(84, 28);
			this.aYear.TabIndex = 0;
			// 
			// aMonthCaption
			// 
			this.aMonthCaption.AutoSize = true;
			this.aMonthCaption.Location = new Point(147, 9);
			this.aMonthCaption.Name = "aMonthCaption";
			this.aMonthCaption.Size = new Size(45, 20);
			this.aMonthCaption.TabIndex = 43;
			this.aMonthCaption.Text = "月份:";
			// 
			// aSearch
			// 
			this.aSearch.BackgroundImage = ((Image)(resources.GetObject("aSearch.BackgroundImage")));
			this.aSearch.BackgroundImageLayout = ImageLayout.Stretch;
			this.aSearch.Caption = "尋找";
			this.aSearch.FlatStyle = FlatStyle.Popup;
			this.aSearch.Font = new Font("Microsoft JhengHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
			this.aSearch.Image = rental.Properties.Resources.query;
			this.aSearch.Key = null;
			this.aSearch.Location = new Point(600, 11);
			this.aSearch.Margin = new Padding(3, 4, 3, 4);
			this.aSearch.Name = "aSearch";
			this.aSearch.ShortcutKey = Keys.None;
			this.aSearch.Size = new Size(83, 31);
			this.aSearch.TabIndex = 1;
			this.aSearch.Text = "尋找";
			this.aSearch.TextAlign = ContentAlignment.MiddleRight;
			this.aSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.aSearch.UseVisualStyleBackColor = false;
			this.aSearch.WidthCount = 1;
			this.aSearch.Click += new EventHandler(this.aSearch_Click);
			// 
			// aType
			// 
			this.aType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.aType.FormattingEnabled = true;
			this.aType.IntegralHeight = false;
			this.aType.Location = new Point(293, 5);
			this.aType.MaxDropDownItems = 20;
			this.aType.Name = "aType";
			this.aType.Size = new Size(74, 28);
			this.aType.TabIndex = 2;
			this.aType.SelectedIndexChanged += new EventHandler(this.aType_SelectedIndexChanged);
			// 
			// PivotInOutReportSearch
			// 
			this.AutoScaleDimensions = new SizeF(10F, 20F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.aSearch);
			this.Controls.Add(this.aDatePanel);
			this.Font = new Font("Microsoft JhengHei UI", 12F);
			this.Margin = new Padding(5);
			this.Name = "PivotInOutReportSearch";
			this.Size = new Size(711, 57);
			this.aDatePanel.ResumeLayout(false);
			this.aDatePanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
