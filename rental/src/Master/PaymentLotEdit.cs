/*
 * Edits one payment lot: a header with date, code, account, bank and remark, an amount and remark
 * per unit in a flat grid and a car grid, and attached files. The constructor loads enabled units
 * of type 1 and type 2 into two DataTables with added flp_auto_id and changed columns. Loading,
 * clearing, predefined amounts, change counting and saving all work on those tables. LoadData
 * copies the lot's FlatPayment lines onto the unit rows. SaveData writes the PaymentLot row, then
 * SaveDetails inserts, updates or deletes one FlatPayment line per unit row. Static handlers build
 * the monthly listing dialog and the edit dialog.
 */
namespace rental.Master
{
    using rental;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using memdb;
    using memdb.controls;
    using rental.General;
    using rental.Properties;

    /// <summary>
    /// A UserControl that the static handlers below place inside an editform. Each database read
    /// and write in it goes through Common.DBController.
    /// </summary>
    public class PaymentLotEdit : UserControl
    {
        private DateTimePicker aDate;
        private Label label10;
        private Label aExpenseCaption;
        private Label label5;
        /// <summary>
        /// Holds the lot being edited, or null for a new lot. SaveData reads its _auto_id to choose
        /// between UPDATE and INSERT, so null always leads to an insert.
        /// </summary>
        public DataRow CurrentDataRow;
        private TextBox aCode;
        private TextBox aCOA;
        private XtraTabControl aMainTab;
        private XtraTabPage aFlatTabPage;
        private Panel aMainPanel;
        private GridControl aMainGrid;
        private GridView aMainGridView;
        private GridColumn acolFlatName;
        private GridColumn acolRemark;
        private GridColumn acolTotal;
        private RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private TextBox aRemark;
        private Label label1;
        private Panel aSearchPanel;
        private TextBox aSearchCode;
        private Label label2;
        private button aSearch;
        private button aClear;
        private XtraTabPage aFileTabPage;
        /// <summary>
        /// Attached files for the lot. The grid stays disabled and empty until LoadData gives it a
        /// "pay-" key from a saved lot.
        /// </summary>
        private FileGridControl aFileGrid;
        private Label label3;
        /// <summary>
        /// Bank or cash picker. Its selected value is read through Common.GetComboID with -1 as the
        /// fallback, and -1 is treated as no selection both by IsValid and in the saved rows.
        /// </summary>
        private ListingCommand aBank;
        private XtraTabPage aCarTabPage;
        private GridControl aMainCarGrid;
        private GridView aMainCarGridView;
        private GridColumn acolCarCode;
        private GridColumn acolCarAmount;
        private RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private GridColumn acolCarRemark;
        private Panel panel1;
        private button aCarClear;
        private button aCarSearch;
        private TextBox aCarSearchKey;
        private Label label4;
        /// <summary>
        /// Its Table is the flat data shared by ClearData, GetChangeCount, LoadDetails,
        /// LoadPredefinedValue and SaveDetails. The view itself carries only the sort and the
        /// search filter. It is null until LoadFlatList runs.
        /// </summary>
        private DataView _FlatDataView;
        /// <summary>
        /// Same role as _FlatDataView for car rows. Its Table is read by LoadDetails and merged in
        /// SaveDetails.
        /// </summary>
        private DataView _CarDataView;
        private IContainer components = null;

        /// <summary>
        /// The unit list queries do not use COAAutoID, so both lists can load here before the
        /// account is assigned.
        /// </summary>
        public PaymentLotEdit()
        {
            this.InitializeComponent();
            Common.SetApperance(this.aMainTab, this.Font);
            Common.SetApperance(this.aMainGridView, this.Font);
            Common.SetApperance(this.aMainCarGridView, this.Font);
            // Only the date part of the system time is kept, so a new lot opens at midnight of the
            // current day.
            this.aDate.Value = Common.DBController.GetSystemDateTime().Date;
            this.aBank.Caption = "銀行";
            this.aBank.Type = ListingType.Bank;
            // Each check statement takes a bank id as {0} and selects rows in FlatMortgage,
            // FlatPayment or PaymentLot that refer to that bank.
            this.aBank.CheckSql = "select * from FlatMortgage where mor_bank_auto_id = {0}";
            this.aBank.CheckSqlList.Add("select * from FlatPayment where flp_bank_auto_id = {0}");
            this.aBank.CheckSqlList.Add("select * from PaymentLot where plot_bank_auto_id = {0}");
            this.aBank.LoadData();
            this.aBank.SetCommandVisible(false);
            // Both unit lists load here, so _FlatDataView and _CarDataView are set before any
            // public method can run. ClearData and LoadDetails read their Table without a null
            // check.
            this.LoadFlatList();
            this.LoadCarList();
        }

        /// <summary>
        /// The account id. It is written to plot_coa_auto_id and flp_coa_auto_id, and it filters
        /// the payment lines in LoadDetails. It stays 0 until a caller sets it.
        /// </summary>
        public long COAAutoID { get; set; }

        /// <summary>
        /// Display only: aCOA is disabled, and SaveData writes COAAutoID, not this text.
        /// </summary>
        public string COAName
        {
            get
            {
                return this.aCOA.Text;
            }
            set
            {
                this.aCOA.Text = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return this.aDate.Value;
            }
            set
            {
                this.aDate.Value = value;
            }
        }

        /// <summary>
        /// aCode is disabled, so the code changes only through this setter, ClearData or SaveData.
        /// </summary>
        public string Code
        {
            get
            {
                return this.aCode.Text;
            }
            set
            {
                this.aCode.Text = value;
            }
        }

        public string Remark
        {
            get
            {
                return this.aRemark.Text;
            }
            set
            {
                this.aRemark.Text = value;
            }
        }

        private void aCarClear_Click(object sender, EventArgs e)
        {
            this.aCarSearchKey.Text = "";
            // Clearing the key and running the search again removes the row filter.
            this.aCarSearch.PerformClick();
        }

        private void aCarSearch_Click(object sender, EventArgs e)
        {
            // The view is null until LoadCarList has run. Until then, searching does nothing.
            if (this._CarDataView != null)
            {
                if (string.IsNullOrEmpty(this.aCarSearchKey.Text))
                {
                    this._CarDataView.RowFilter = "";
                }
                else
                {
                    // Single quotes are stripped so the key cannot end the RowFilter string
                    // literal early. The filter matches the key anywhere in flat_code.
                    this._CarDataView.RowFilter = string.Format("flat_code like '%{0}%'", this.aCarSearchKey.Text.Replace("'", ""));
                }
            }
        }

        /// <summary>
        /// Enter runs the same handler as the Search button through PerformClick, so both paths
        /// apply one filter.
        /// </summary>
        private void aCarSearchKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.aCarSearch.PerformClick();
            }
        }

        private void aClear_Click(object sender, EventArgs e)
        {
            this.aSearchCode.Text = "";
            // Clearing the key and running the search again removes the row filter.
            this.aSearch.PerformClick();
        }

        private void aMainGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The changed flag feeds GetChangeCount, which drives the leave-without-saving prompt
            // when the form closes.
            this.aMainGridView.GetDataRow(e.RowHandle)["changed"] = true;
            // Posts the edited row to its DataRow right away, so the changed flag and the new
            // value are in the table before the focus moves.
            this.aMainGridView.UpdateCurrentRow();
        }

        private void aSearch_Click(object sender, EventArgs e)
        {
            // The view is null until LoadFlatList has run. Until then, searching does nothing.
            if (this._FlatDataView != null)
            {
                if (string.IsNullOrEmpty(this.aSearchCode.Text))
                {
                    this._FlatDataView.RowFilter = "";
                }
                else
                {
                    // Single quotes are stripped so the key cannot end the RowFilter string
                    // literal early. The filter matches the key anywhere in flat_code.
                    this._FlatDataView.RowFilter = string.Format("flat_code like '%{0}%'", this.aSearchCode.Text.Replace("'", ""));
                }
            }
        }

        private void aSearchCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.aSearch.PerformClick();
            }
        }

        /// <summary>
        /// Appends one unit to _SourceDataTable by id and returns the new row, or null when no Flat
        /// row has that id. pView is used only to batch the grid refresh. For example, id 42 of a
        /// disabled unit comes back with amount 0.00, an empty remark, flp_auto_id -1 and changed
        /// false. LoadDetailsByView then overwrites the first three.
        /// </summary>
        public DataRow AddFlat(long pAutoID, DataTable _SourceDataTable, GridView pView)
        {
            DataRow immediateRow = null;
            pView.BeginDataUpdate();
            // Unlike the list loaders, this has no flat_enabled filter. It can therefore bring
            // back a disabled unit that still has a payment in this lot.
            string sql = string.Format("select Flat.*, 0.00 as amount, '' as remark\r\n                                        from [Flat]\r\n                                        where _auto_id={0}\r\n                                        ", pAutoID);
            DataTable table = Common.DBController.Fill(sql);
            // The two extra columns are added after the query so the row layout matches the tables
            // built by LoadFlatList and LoadCarList.
            table.Columns.Add("flp_auto_id", typeof(long));
            table.Columns["flp_auto_id"].DefaultValue = -1L;
            table.Columns.Add("changed", typeof(bool));
            table.Columns["changed"].DefaultValue = false;
            if (table.Rows.Count > 0)
            {
                // Rows.Add by ItemArray depends on column order. This works only while the source
                // table was built the same way: Flat.*, amount, remark, then flp_auto_id and
                // changed, in that order. If no unit has the id, nothing is added and null is
                // returned.
                immediateRow = _SourceDataTable.Rows.Add(table.Rows[0].ItemArray);
            }
            pView.EndDataUpdate();
            return immediateRow;
        }

        /// <summary>
        /// With a row, shows a saved lot: header fields, unit amounts and files. With null, it
        /// behaves like ClearData. COAAutoID must already hold the lot's account, because
        /// LoadDetails filters by it.
        /// </summary>
        public void LoadData(DataRow pDataRow)
        {
            this.CurrentDataRow = pDataRow;
            if (pDataRow != null)
            {
                this.Date = Convert.ToDateTime(pDataRow["plot_date"]);
                this.Code = pDataRow["plot_code"].ToString();
                this.Remark = pDataRow["plot_remark"].ToString();
                // A lot with no stored bank shows -1, which means no selection.
                this.aBank.SelectedValue = memdb.main.GetValue(pDataRow, "plot_bank_auto_id", -1);
                // LoadDetails writes every unit row, matched or not, so values from a lot shown
                // earlier do not carry over.
                this.LoadDetails(Convert.ToInt64(pDataRow["_auto_id"]));
                this.aFileGrid.Enabled = true;
                this.aFileGrid.Clear();
                // Attached files are keyed as "pay-" followed by the lot's _auto_id.
                this.aFileGrid.LoadFile("pay-" + Convert.ToInt64(pDataRow["_auto_id"]).ToString());
            }
            else
            {
                this.ClearData();
            }
        }

        /// <summary>
        /// Puts the control into the new-lot state. The date is reset to today and a code is
        /// produced by Common.GetPaymentCode(true, false). SaveData later replaces that code with
        /// the result of GetPaymentCode(false, false).
        /// </summary>
        public void ClearData()
        {
            this.CurrentDataRow = null;
            this.Date = Common.DBController.GetSystemDateTime().Date;
            this.Code = Common.GetPaymentCode(true, false);
            this.Remark = "";
            this.aMainGridView.BeginDataUpdate();
            // Only the flat rows are reset here. The unit list itself is kept and not reloaded.
            DataTable table = this._FlatDataView.Table;
            foreach (DataRow row in table.Rows)
            {
                row["amount"] = 0;
                row["remark"] = "";
                row["changed"] = false;
            }
            this.aMainGridView.EndDataUpdate();
            // -1 leaves the picker on no selection. IsValid then refuses to save until a bank or
            // cash account is picked.
            this.aBank.SelectedValue = -1;
            this.aFileGrid.Enabled = false;
            this.aFileGrid.Clear();
        }

        /// <summary>
        /// This uses a fresh view on the flat table, so the search RowFilter on _FlatDataView
        /// cannot hide changed rows from the count. Car rows are not counted.
        /// </summary>
        public int GetChangeCount()
        {
            int num = 0;
            if (this._FlatDataView != null)
            {
                DataView view = new DataView(this._FlatDataView.Table) {
                    RowFilter = "changed = true"
                };
                // The count is the number of flat rows whose changed flag is true. For example,
                // with three edited amounts it returns 3 and closing prompts.
                num = view.Count;
            }
            return num;
        }

        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a header panel docked at the top, and a tab control filling the rest
        /// with flat, car and file pages. Both grids bind the same three fields: flat_code
        /// read-only, amount through an n2 spin editor with a summed footer, and remark. Adding,
        /// deleting, sorting, grouping and filtering rows in the grids is switched off, so the rows
        /// are only those the load methods put there.
        /// </summary>
        private void InitializeComponent()
        {
            SerializableAppearanceObject appearanceCaption = new SerializableAppearanceObject();
            SerializableAppearanceObject object3 = new SerializableAppearanceObject();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PaymentLotEdit));
            this.aDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.aExpenseCaption = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.aCode = new System.Windows.Forms.TextBox();
            this.aCOA = new System.Windows.Forms.TextBox();
            this.aMainTab = new DevExpress.XtraTab.XtraTabControl();
            this.aFlatTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.aMainGrid = new DevExpress.XtraGrid.GridControl();
            this.aMainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acolFlatName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.acolTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.acolRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aSearchPanel = new System.Windows.Forms.Panel();
            this.aClear = new memdb.controls.button();
            this.aSearch = new memdb.controls.button();
            this.aSearchCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.aCarTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.aMainCarGrid = new DevExpress.XtraGrid.GridControl();
            this.aMainCarGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.acolCarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.acolCarAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.acolCarRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.aCarClear = new memdb.controls.button();
            this.aCarSearch = new memdb.controls.button();
            this.aCarSearchKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.aFileTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.aFileGrid = new rental.General.FileGridControl();
            this.aMainPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.aBank = new ListingCommand();
            this.aRemark = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.aMainTab)).BeginInit();
            this.aMainTab.SuspendLayout();
            this.aFlatTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            this.aSearchPanel.SuspendLayout();
            this.aCarTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aMainCarGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainCarGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            this.panel1.SuspendLayout();
            this.aFileTabPage.SuspendLayout();
            this.aMainPanel.SuspendLayout();
            this.SuspendLayout();
            this.aDate.CustomFormat = "yyyy/MM/dd";
            this.aDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.aDate.Location = new System.Drawing.Point(0x3e, 6);
            this.aDate.Name = "aDate";
            this.aDate.Size = new System.Drawing.Size(0x88, 0x1c);
            this.aDate.TabIndex = 0;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0x2d, 20);
            this.label10.TabIndex = 0x26;
            this.label10.Text = "日期:";
            this.aExpenseCaption.AutoSize = true;
            this.aExpenseCaption.Location = new System.Drawing.Point(0xcc, 10);
            this.aExpenseCaption.Name = "aExpenseCaption";
            this.aExpenseCaption.Size = new System.Drawing.Size(0x4d, 20);
            this.aExpenseCaption.TabIndex = 0x25;
            this.aExpenseCaption.Text = "會計項目:";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0x222, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x2d, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "編號:";
            this.aCode.Enabled = false;
            this.aCode.Location = new System.Drawing.Point(0x23d, 6);
            this.aCode.Name = "aCode";
            this.aCode.Size = new System.Drawing.Size(0x9f, 0x1c);
            this.aCode.TabIndex = 2;
            this.aCOA.Enabled = false;
            this.aCOA.Location = new System.Drawing.Point(0x11f, 6);
            this.aCOA.Name = "aCOA";
            this.aCOA.Size = new System.Drawing.Size(0xda, 0x1c);
            this.aCOA.TabIndex = 1;
            this.aMainTab.Appearance.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f);
            this.aMainTab.Appearance.Options.UseFont = true;
            this.aMainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainTab.Location = new System.Drawing.Point(0, 0x53);
            this.aMainTab.Name = "aMainTab";
            this.aMainTab.SelectedTabPage = this.aFlatTabPage;
            this.aMainTab.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.aMainTab.Size = new System.Drawing.Size(0x2fe, 0x18f);
            this.aMainTab.TabIndex = 1;
            this.aMainTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.aFlatTabPage, this.aCarTabPage, this.aFileTabPage });
            this.aMainTab.TabStop = false;
            this.aFlatTabPage.Controls.Add(this.aMainGrid);
            this.aFlatTabPage.Controls.Add(this.aSearchPanel);
            this.aFlatTabPage.Name = "aFlatTabPage";
            this.aFlatTabPage.Padding = new System.Windows.Forms.Padding(5);
            this.aFlatTabPage.Size = new System.Drawing.Size(760, 370);
            this.aFlatTabPage.Text = "物業";
            this.aMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainGrid.Location = new System.Drawing.Point(5, 5);
            this.aMainGrid.MainView = this.aMainGridView;
            this.aMainGrid.Name = "aMainGrid";
            this.aMainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemSpinEdit1 });
            this.aMainGrid.Size = new System.Drawing.Size(750, 320);
            this.aMainGrid.TabIndex = 0;
            this.aMainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.aMainGridView });
            this.aMainGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.acolFlatName, this.acolTotal, this.acolRemark });
            this.aMainGridView.GridControl = this.aMainGrid;
            this.aMainGridView.Name = "aMainGridView";
            this.aMainGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.aMainGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.aMainGridView.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
            this.aMainGridView.OptionsCustomization.AllowColumnMoving = false;
            this.aMainGridView.OptionsCustomization.AllowFilter = false;
            this.aMainGridView.OptionsCustomization.AllowGroup = false;
            this.aMainGridView.OptionsCustomization.AllowSort = false;
            this.aMainGridView.OptionsMenu.EnableColumnMenu = false;
            this.aMainGridView.OptionsMenu.EnableFooterMenu = false;
            this.aMainGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.aMainGridView.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.aMainGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.aMainGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.aMainGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.aMainGridView.OptionsMenu.ShowSplitItem = false;
            this.aMainGridView.OptionsNavigation.EnterMoveNextColumn = true;
            this.aMainGridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.aMainGridView.OptionsView.ShowFooter = true;
            this.aMainGridView.OptionsView.ShowGroupPanel = false;
            this.aMainGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.aMainGridView_CellValueChanged);
            this.acolFlatName.Caption = "物業號";
            this.acolFlatName.FieldName = "flat_code";
            this.acolFlatName.Name = "acolFlatName";
            this.acolFlatName.OptionsColumn.AllowEdit = false;
            this.acolFlatName.OptionsColumn.AllowFocus = false;
            this.acolFlatName.OptionsColumn.AllowMove = false;
            this.acolFlatName.Visible = true;
            this.acolFlatName.VisibleIndex = 0;
            this.acolFlatName.Width = 100;
            this.acolTotal.AppearanceCell.Options.UseTextOptions = true;
            this.acolTotal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.acolTotal.AppearanceHeader.Options.UseTextOptions = true;
            this.acolTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.acolTotal.Caption = "金額";
            this.acolTotal.ColumnEdit = this.repositoryItemSpinEdit1;
            this.acolTotal.FieldName = "amount";
            this.acolTotal.Name = "acolTotal";
            this.acolTotal.OptionsColumn.AllowMove = false;
            this.acolTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amount", "{0:n2}") });
            this.acolTotal.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.acolTotal.Visible = true;
            this.acolTotal.VisibleIndex = 1;
            this.acolTotal.Width = 0x84;
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), appearanceCaption, "", null, null, true) });
            this.repositoryItemSpinEdit1.DisplayFormat.FormatString = "n2";
            this.repositoryItemSpinEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemSpinEdit1.Mask.EditMask = "n2";
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.acolRemark.Caption = "備註";
            this.acolRemark.FieldName = "remark";
            this.acolRemark.Name = "acolRemark";
            this.acolRemark.OptionsColumn.AllowMove = false;
            this.acolRemark.Visible = true;
            this.acolRemark.VisibleIndex = 2;
            this.acolRemark.Width = 500;
            this.aSearchPanel.Controls.Add(this.aClear);
            this.aSearchPanel.Controls.Add(this.aSearch);
            this.aSearchPanel.Controls.Add(this.aSearchCode);
            this.aSearchPanel.Controls.Add(this.label2);
            this.aSearchPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.aSearchPanel.Location = new System.Drawing.Point(5, 0x145);
            this.aSearchPanel.Name = "aSearchPanel";
            this.aSearchPanel.Size = new System.Drawing.Size(750, 40);
            this.aSearchPanel.TabIndex = 2;
            this.aClear.BackgroundImage = (Image) manager.GetObject("aClear.BackgroundImage");
            this.aClear.BackgroundImageLayout = ImageLayout.Stretch;
            this.aClear.Caption = "清除";
            this.aClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aClear.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.aClear.Key = null;
            this.aClear.Location = new System.Drawing.Point(0x1a8, 5);
            this.aClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aClear.Name = "aClear";
            this.aClear.ShortcutKey = Keys.None;
            this.aClear.Size = new System.Drawing.Size(0x53, 0x1f);
            this.aClear.TabIndex = 2;
            this.aClear.Text = "清除";
            this.aClear.TextAlign = ContentAlignment.BottomCenter;
            this.aClear.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.aClear.UseVisualStyleBackColor = false;
            this.aClear.WidthCount = 1;
            this.aClear.Click += new System.EventHandler(this.aClear_Click);
            this.aSearch.BackgroundImage = (Image) manager.GetObject("aSearch.BackgroundImage");
            this.aSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.aSearch.Caption = "尋找";
            this.aSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aSearch.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.aSearch.Image = Resources.query;
            this.aSearch.Key = null;
            this.aSearch.Location = new System.Drawing.Point(0x14f, 5);
            this.aSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aSearch.Name = "aSearch";
            this.aSearch.ShortcutKey = Keys.None;
            this.aSearch.Size = new System.Drawing.Size(0x53, 0x1f);
            this.aSearch.TabIndex = 1;
            this.aSearch.Text = "尋找";
            this.aSearch.TextAlign = ContentAlignment.MiddleRight;
            this.aSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.aSearch.UseVisualStyleBackColor = false;
            this.aSearch.WidthCount = 1;
            this.aSearch.Click += new System.EventHandler(this.aSearch_Click);
            this.aSearchCode.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f);
            this.aSearchCode.Location = new System.Drawing.Point(0x66, 6);
            this.aSearchCode.Name = "aSearchCode";
            this.aSearchCode.Size = new System.Drawing.Size(0xdd, 0x1c);
            this.aSearchCode.TabIndex = 0;
            this.aSearchCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aSearchCode_KeyDown);
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f);
            this.label2.Location = new System.Drawing.Point(3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x5d, 20);
            this.label2.TabIndex = 0x2b;
            this.label2.Text = "尋找物業號:";
            this.aCarTabPage.Controls.Add(this.aMainCarGrid);
            this.aCarTabPage.Controls.Add(this.panel1);
            this.aCarTabPage.Name = "aCarTabPage";
            this.aCarTabPage.Padding = new System.Windows.Forms.Padding(5);
            this.aCarTabPage.Size = new System.Drawing.Size(760, 370);
            this.aCarTabPage.Text = "車輛";
            this.aMainCarGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aMainCarGrid.Location = new System.Drawing.Point(5, 5);
            this.aMainCarGrid.MainView = this.aMainCarGridView;
            this.aMainCarGrid.Name = "aMainCarGrid";
            this.aMainCarGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemSpinEdit2 });
            this.aMainCarGrid.Size = new System.Drawing.Size(750, 320);
            this.aMainCarGrid.TabIndex = 1;
            this.aMainCarGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.aMainCarGridView });
            this.aMainCarGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.acolCarCode, this.acolCarAmount, this.acolCarRemark });
            this.aMainCarGridView.GridControl = this.aMainCarGrid;
            this.aMainCarGridView.Name = "aMainCarGridView";
            this.aMainCarGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.aMainCarGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.aMainCarGridView.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
            this.aMainCarGridView.OptionsCustomization.AllowColumnMoving = false;
            this.aMainCarGridView.OptionsCustomization.AllowFilter = false;
            this.aMainCarGridView.OptionsCustomization.AllowGroup = false;
            this.aMainCarGridView.OptionsCustomization.AllowSort = false;
            this.aMainCarGridView.OptionsMenu.EnableColumnMenu = false;
            this.aMainCarGridView.OptionsMenu.EnableFooterMenu = false;
            this.aMainCarGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.aMainCarGridView.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.aMainCarGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.aMainCarGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.aMainCarGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.aMainCarGridView.OptionsMenu.ShowSplitItem = false;
            this.aMainCarGridView.OptionsNavigation.EnterMoveNextColumn = true;
            this.aMainCarGridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.aMainCarGridView.OptionsView.ShowFooter = true;
            this.aMainCarGridView.OptionsView.ShowGroupPanel = false;
            this.acolCarCode.Caption = "車牌";
            this.acolCarCode.FieldName = "flat_code";
            this.acolCarCode.Name = "acolCarCode";
            this.acolCarCode.OptionsColumn.AllowEdit = false;
            this.acolCarCode.OptionsColumn.AllowFocus = false;
            this.acolCarCode.OptionsColumn.AllowMove = false;
            this.acolCarCode.Visible = true;
            this.acolCarCode.VisibleIndex = 0;
            this.acolCarCode.Width = 100;
            this.acolCarAmount.AppearanceCell.Options.UseTextOptions = true;
            this.acolCarAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.acolCarAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.acolCarAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.acolCarAmount.Caption = "金額";
            this.acolCarAmount.ColumnEdit = this.repositoryItemSpinEdit2;
            this.acolCarAmount.FieldName = "amount";
            this.acolCarAmount.Name = "acolCarAmount";
            this.acolCarAmount.OptionsColumn.AllowMove = false;
            this.acolCarAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amount", "{0:n2}") });
            this.acolCarAmount.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.acolCarAmount.Visible = true;
            this.acolCarAmount.VisibleIndex = 1;
            this.acolCarAmount.Width = 0x84;
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(Keys.None), object3, "", null, null, true) });
            this.repositoryItemSpinEdit2.DisplayFormat.FormatString = "n2";
            this.repositoryItemSpinEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemSpinEdit2.Mask.EditMask = "n2";
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            this.acolCarRemark.Caption = "備註";
            this.acolCarRemark.FieldName = "remark";
            this.acolCarRemark.Name = "acolCarRemark";
            this.acolCarRemark.OptionsColumn.AllowMove = false;
            this.acolCarRemark.Visible = true;
            this.acolCarRemark.VisibleIndex = 2;
            this.acolCarRemark.Width = 500;
            this.panel1.Controls.Add(this.aCarClear);
            this.panel1.Controls.Add(this.aCarSearch);
            this.panel1.Controls.Add(this.aCarSearchKey);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(5, 0x145);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 40);
            this.panel1.TabIndex = 3;
            this.aCarClear.BackgroundImage = (Image) manager.GetObject("aCarClear.BackgroundImage");
            this.aCarClear.BackgroundImageLayout = ImageLayout.Stretch;
            this.aCarClear.Caption = "清除";
            this.aCarClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aCarClear.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.aCarClear.Key = null;
            this.aCarClear.Location = new System.Drawing.Point(0x1a8, 5);
            this.aCarClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aCarClear.Name = "aCarClear";
            this.aCarClear.ShortcutKey = Keys.None;
            this.aCarClear.Size = new System.Drawing.Size(0x53, 0x1f);
            this.aCarClear.TabIndex = 2;
            this.aCarClear.Text = "清除";
            this.aCarClear.TextAlign = ContentAlignment.BottomCenter;
            this.aCarClear.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.aCarClear.UseVisualStyleBackColor = false;
            this.aCarClear.WidthCount = 1;
            this.aCarClear.Click += new System.EventHandler(this.aCarClear_Click);
            this.aCarSearch.BackgroundImage = (Image) manager.GetObject("aCarSearch.BackgroundImage");
            this.aCarSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.aCarSearch.Caption = "尋找";
            this.aCarSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aCarSearch.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.aCarSearch.Image = Resources.query;
            this.aCarSearch.Key = null;
            this.aCarSearch.Location = new System.Drawing.Point(0x14f, 5);
            this.aCarSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.aCarSearch.Name = "aCarSearch";
            this.aCarSearch.ShortcutKey = Keys.None;
            this.aCarSearch.Size = new System.Drawing.Size(0x53, 0x1f);
            this.aCarSearch.TabIndex = 1;
            this.aCarSearch.Text = "尋找";
            this.aCarSearch.TextAlign = ContentAlignment.MiddleRight;
            this.aCarSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.aCarSearch.UseVisualStyleBackColor = false;
            this.aCarSearch.WidthCount = 1;
            this.aCarSearch.Click += new System.EventHandler(this.aCarSearch_Click);
            this.aCarSearchKey.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f);
            this.aCarSearchKey.Location = new System.Drawing.Point(0x56, 6);
            this.aCarSearchKey.Name = "aCarSearchKey";
            this.aCarSearchKey.Size = new System.Drawing.Size(0xed, 0x1c);
            this.aCarSearchKey.TabIndex = 0;
            this.aCarSearchKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.aCarSearchKey_KeyDown);
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f);
            this.label4.Location = new System.Drawing.Point(3, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x4d, 20);
            this.label4.TabIndex = 0x2b;
            this.label4.Text = "尋找車牌:";
            this.aFileTabPage.Controls.Add(this.aFileGrid);
            this.aFileTabPage.Name = "aFileTabPage";
            this.aFileTabPage.Size = new System.Drawing.Size(760, 370);
            this.aFileTabPage.Text = "相關檔案";
            this.aFileGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aFileGrid.Enabled = false;
            this.aFileGrid.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f);
            this.aFileGrid.Key = null;
            this.aFileGrid.Location = new System.Drawing.Point(0, 0);
            this.aFileGrid.Margin = new System.Windows.Forms.Padding(5);
            this.aFileGrid.Name = "aFileGrid";
            this.aFileGrid.Path = null;
            this.aFileGrid.Size = new System.Drawing.Size(760, 370);
            this.aFileGrid.TabIndex = 1;
            this.aMainPanel.Controls.Add(this.label3);
            this.aMainPanel.Controls.Add(this.aBank);
            this.aMainPanel.Controls.Add(this.aRemark);
            this.aMainPanel.Controls.Add(this.label1);
            this.aMainPanel.Controls.Add(this.label10);
            this.aMainPanel.Controls.Add(this.aExpenseCaption);
            this.aMainPanel.Controls.Add(this.aCOA);
            this.aMainPanel.Controls.Add(this.aDate);
            this.aMainPanel.Controls.Add(this.label5);
            this.aMainPanel.Controls.Add(this.aCode);
            this.aMainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.aMainPanel.Location = new System.Drawing.Point(0, 0);
            this.aMainPanel.Name = "aMainPanel";
            this.aMainPanel.Size = new System.Drawing.Size(0x2fe, 0x53);
            this.aMainPanel.TabIndex = 0;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0x1fd, 0x2e);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x54, 20);
            this.label3.TabIndex = 0x2c;
            this.label3.Text = "銀行/現金:";
            this.aBank.Caption = "";
            this.aBank.CheckSql = "";
            this.aBank.CheckSqlList = (List<string>) manager.GetObject("aBank.CheckSqlList");
            this.aBank.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f);
            this.aBank.Location = new System.Drawing.Point(0x23d, 0x26);
            this.aBank.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.aBank.Name = "aBank";
            this.aBank.SelectedValue = null;
            this.aBank.ShowAmount = false;
            this.aBank.Size = new System.Drawing.Size(0x10b, 0x29);
            this.aBank.TabIndex = 4;
            this.aBank.Type = ListingType.Area;
            this.aRemark.Location = new System.Drawing.Point(0x3e, 0x2a);
            this.aRemark.Name = "aRemark";
            this.aRemark.Size = new System.Drawing.Size(0x1bb, 0x1c);
            this.aRemark.TabIndex = 3;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 0x2e);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x2d, 20);
            this.label1.TabIndex = 0x2a;
            this.label1.Text = "備註:";
            base.AutoScaleDimensions = new System.Drawing.SizeF(10f, 20f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.aMainTab);
            base.Controls.Add(this.aMainPanel);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12f);
            base.Margin = new System.Windows.Forms.Padding(5);
            base.Name = "PaymentLotEdit";
            base.Size = new System.Drawing.Size(0x2fe, 0x1e2);
            ((System.ComponentModel.ISupportInitialize)(this.aMainTab)).EndInit();
            this.aMainTab.ResumeLayout(false);
            this.aFlatTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            this.aSearchPanel.ResumeLayout(false);
            this.aSearchPanel.PerformLayout();
            this.aCarTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aMainCarGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aMainCarGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.aFileTabPage.ResumeLayout(false);
            this.aMainPanel.ResumeLayout(false);
            this.aMainPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads every enabled unit of flat_type 2, the car rows, into a fresh table with zero
        /// amounts and empty remarks. It replaces the car view, so any car search filter is
        /// dropped.
        /// </summary>
        public void LoadCarList()
        {
            string sql = string.Format("select Flat.*, 0.00 as amount, '' as remark\r\n                                        from [Flat]\r\n                                        where flat_enabled=1 and Flat.flat_type = {1}\r\n                                        order by flat_code", this.COAAutoID, 2);
            DataTable table = Common.DBController.Fill(sql);
            table.Columns.Add("flp_auto_id", typeof(long));
            // -1 in flp_auto_id marks a unit with no saved payment line. SaveDetails inserts for
            // such rows and updates for others.
            table.Columns["flp_auto_id"].DefaultValue = -1;
            table.Columns.Add("changed", typeof(bool));
            table.Columns["changed"].DefaultValue = false;
            // The view is sorted by flat_code, and the car search filter is applied to it. The
            // underlying table keeps query order.
            this._CarDataView = new DataView(table) {
                Sort = "flat_code"
            };
            this.aMainCarGrid.DataSource = this._CarDataView;
        }

        /// <summary>
        /// Fills both grids from the lot's FlatPayment lines for the current account. The join on
        /// Flat splits the lines by flat_type between the two grids. Both list views must already
        /// be loaded.
        /// </summary>
        private void LoadDetails(long pAutoID)
        {
            // Type 1 selects flats. The same query with type 2 below selects cars. Each result
            // feeds its own grid.
            string sql = string.Format("select FlatPayment.* from FlatPayment \r\n                                        left join Flat on Flat._auto_id = FlatPayment.flp_flat_auto_id\r\n                                        where flp_pay_auto_id = {0} and flp_coa_auto_id = {1} and flat_type = {2}", pAutoID, this.COAAutoID, 1);
            DataTable table = Common.DBController.Fill(sql);
            DataView pPaymentView = new DataView(table) {
                Sort = "flp_flat_auto_id"
            };
            this.LoadDetailsByView(this.aMainGridView, this._FlatDataView.Table, pPaymentView, EventType.Flat);
            sql = string.Format("select FlatPayment.* from FlatPayment \r\n                                        left join Flat on Flat._auto_id = FlatPayment.flp_flat_auto_id\r\n                                        where flp_pay_auto_id = {0} and flp_coa_auto_id = {1} and flat_type = {2}", pAutoID, this.COAAutoID, 2);
            DataTable table2 = Common.DBController.Fill(sql);
            DataView view2 = new DataView(table2) {
                Sort = "flp_flat_auto_id"
            };
            this.LoadDetailsByView(this.aMainCarGridView, this._CarDataView.Table, view2, EventType.Car);
        }

        /// <summary>
        /// Worked example: the unit table has ids 5 and 7, and the payment view has lines for units
        /// 7 and 9. Unit 7 takes its line's id, amount and remark. Unit 5 is reset to -1, 0 and an
        /// empty remark. The line for 9 is left over, and AddFlat appends unit 9 with that line's
        /// values.
        /// </summary>
        private void LoadDetailsByView(GridView pView, DataTable _DataTable, DataView pPaymentView, EventType pType)
        {
            pView.BeginDataUpdate();
            // Walks the table rows, not the sorted or filtered view, so rows hidden by a search
            // are loaded too.
            foreach (DataRow row in _DataTable.Rows)
            {
                // This looks up the payment line for the unit through the view's sort key. A
                // result of -1 means the lot has no payment for this unit.
                int index = pPaymentView.Find(row["_auto_id"]);
                if (index >= 0)
                {
                    // The payment line's own _auto_id is kept on the unit row. SaveDetails uses it
                    // to update or delete that exact line.
                    row["flp_auto_id"] = Convert.ToInt64(pPaymentView[index]["_auto_id"]);
                    row["amount"] = Convert.ToDecimal(pPaymentView[index]["flp_amount"]);
                    row["remark"] = pPaymentView[index]["flp_remark"].ToString();
                    // Removing the matched payment is what makes the second loop see only
                    // unmatched payments. The view has to stay sorted on flp_flat_auto_id for Find
                    // to work.
                    pPaymentView.Table.Rows.Remove(pPaymentView[index].Row);
                }
                else
                {
                    row["flp_auto_id"] = -1;
                    row["amount"] = 0;
                    row["remark"] = "";
                }
                // Loaded values become the baseline, so GetChangeCount reports 0 right after a
                // load.
                row["changed"] = false;
            }
            // Matched payments were removed from the view above. Whatever is left belongs to units
            // missing from the loaded list, which holds enabled units only. Those units are
            // appended so their amounts still show and are saved again.
            foreach (DataRowView view in pPaymentView)
            {
                // If the unit no longer exists in Flat, AddFlat returns null and this payment line
                // is not shown in the grid.
                DataRow addedRow = this.AddFlat(Convert.ToInt64(view["flp_flat_auto_id"]), _DataTable, pView);
                if (addedRow != null)
                {
                    addedRow["flp_auto_id"] = Convert.ToInt64(view["_auto_id"]);
                    addedRow["amount"] = Convert.ToDecimal(view["flp_amount"]);
                    addedRow["remark"] = view["flp_remark"].ToString();
                }
            }
            pView.EndDataUpdate();
        }

        /// <summary>
        /// Loads every enabled unit of flat_type 1 into a fresh table with zero amounts and empty
        /// remarks. It replaces the flat view and any search filter on it.
        /// </summary>
        public void LoadFlatList()
        {
            string sql = string.Format("select Flat.*, 0.00 as amount, '' as remark\r\n                                        from [Flat]\r\n                                        where flat_enabled=1 and Flat.flat_type = {1}\r\n                                        order by flat_code", this.COAAutoID, 1);
            DataTable table = Common.DBController.Fill(sql);
            table.Columns.Add("flp_auto_id", typeof(long));
            table.Columns["flp_auto_id"].DefaultValue = -1;
            table.Columns.Add("changed", typeof(bool));
            table.Columns["changed"].DefaultValue = false;
            // Only the view is sorted. Code that walks _FlatDataView.Table sees query order, which
            // the SQL already sets to flat_code.
            this._FlatDataView = new DataView(table) {
                Sort = "flat_code"
            };
            this.aMainGrid.DataSource = this._FlatDataView;
        }

        /// <summary>
        /// Asks for confirmation, then overwrites the amount of each flat that has a FlatMortgage
        /// record, using one matching record per flat. Flats without a record keep their current
        /// amount. If the payment type maps to no field, no amount changes.
        /// </summary>
        public void LoadPredefinedValue(COAPaymentType pType)
        {
            // Nothing changes unless the user answers OK to the overwrite question.
            if (Common.ShowMessage(string.Format("現存金額將會更改，是否確定載入「{0}」金額？", Common.GetCOAPaymentTypeCaption(pType)), IxraFen.General.Message.MessageType.Question) == DialogResult.OK)
            {
                this.aMainGridView.BeginDataUpdate();
                string sql = "select * from FlatMortgage";
                DataTable pRecord = Common.DBController.Fill(sql);
                DataView pDataView = new DataView(pRecord) {
                    Sort = "mor_flat_auto_id"
                };
                // Walks the whole flat table, so rows hidden by the search filter are filled as
                // well.
                DataTable table2 = this._FlatDataView.Table;
                foreach (DataRow row in table2.Rows)
                {
                    // Find uses the view's sort key, mor_flat_auto_id, and returns -1 for a flat
                    // with no FlatMortgage row. That flat is skipped.
                    int index = pDataView.Find(row["_auto_id"]);
                    if (index >= 0)
                    {
                        // The payment type is mapped to the FlatMortgage column whose value
                        // becomes the amount. An empty mapping skips the row.
                        string field = Common.GetCOAPaymentTypeField(pType);
                        if (!string.IsNullOrEmpty(field))
                        {
                            row["amount"] = Convert.ToDecimal(pDataView[index][field]);
                            // Predefined amounts count as changes, so closing without saving will
                            // prompt.
                            row["changed"] = true;
                        }
                    }
                }
                this.aMainGridView.EndDataUpdate();
                // The remark becomes the date's month number plus the type caption, for example "3
                // 月份" followed by the caption for month 3.
                this.aRemark.Text = string.Format("{0} 月份{1}", this.aDate.Value.Month, Common.GetCOAPaymentTypeCaption(pType));
                // Switches to the flat tab, because only flat amounts are filled.
                this.aMainTab.SelectedTabPage = this.aFlatTabPage;
            }
        }

        /// <summary>
        /// Called from the edit form's Shown event, so the cursor starts in the remark box.
        /// </summary>
        public void FocusRemark()
        {
            this.aRemark.Focus();
        }

        /// <summary>
        /// Checks only the bank or cash selection. It shows a warning and returns false when none
        /// is chosen.
        /// </summary>
        public bool IsValid()
        {
            bool flag = true;
            // A bank or cash account is required. -1 means nothing is selected, and the save is
            // refused.
            if (Common.GetComboID(this.aBank, -1L) == -1L)
            {
                Common.ShowMessage("請選擇銀行/現金！", IxraFen.General.Message.MessageType.Warning);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Saves the lot header, then its payment lines. Returns the header command's success. On
        /// false, nothing further is written and pNewAutoID is left unchanged.
        /// </summary>
        public bool SaveData(ref long pNewAutoID)
        {
            long autoID = -1L;
            bool result = false;
            string sql = "";
            if (this.CurrentDataRow != null)
            {
                // A loaded lot supplies its database id, which turns the save into an UPDATE on
                // that id.
                autoID = Convert.ToInt64(this.CurrentDataRow["_auto_id"]);
            }
            if (autoID == -1L)
            {
                sql = "INSERT INTO [PaymentLot]\r\n                               ([plot_code]\r\n                               ,[plot_date]\r\n                               ,[plot_coa_auto_id]\r\n                               ,[plot_ref]\r\n                               ,[plot_remark]\r\n                               ,[plot_enabled]\r\n                               ,[plot_usr_auto_id]\r\n                               ,[plot_timestamp]\r\n                                ,[plot_bank_auto_id])\r\n                         VALUES\r\n                               (@1\r\n                               ,@2\r\n                               ,@3\r\n                               ,@4\r\n                               ,@5\r\n                               ,@6\r\n                               ,@7\r\n                               ,@8\r\n                                ,@9)";
                // For a new lot, the code shown while editing is replaced here, just before the
                // insert. The stored code is this one.
                this.Code = Common.GetPaymentCode(false, false);
            }
            else
            {
                sql = "UPDATE [PaymentLot]\r\n                           SET [plot_code] = @1\r\n                              ,[plot_date] = @2\r\n                              ,[plot_coa_auto_id] = @3\r\n                              ,[plot_ref] = @4\r\n                              ,[plot_remark] = @5\r\n                              ,[plot_enabled] = @6\r\n                              ,[plot_usr_auto_id] = @7\r\n                              ,[plot_timestamp] = @8\r\n                                ,[plot_bank_auto_id] = @9\r\n                            WHERE _auto_id = @0";
            }
            // The third argument is true only for the INSERT branch. That is also the only case
            // where ResultAutoID is read as the new lot id below.
            IxraFen.Database.CommandInfo command = new IxraFen.Database.CommandInfo(sql, IxraFen.Database.CommandType.Text, autoID == -1L);
            Extension.AddParameter(command, "@0", DbType.Int64, autoID);
            Extension.AddParameter(command, "@1", DbType.String, this.aCode.Text);
            // Only the date part is stored in plot_date. The same date is copied to every payment
            // line in SaveDetails.
            Extension.AddParameter(command, "@2", DbType.DateTime, this.aDate.Value.Date);
            Extension.AddParameter(command, "@3", DbType.Int64, this.COAAutoID);
            Extension.AddParameter(command, "@4", DbType.String, "");
            Extension.AddParameter(command, "@5", DbType.String, this.aRemark.Text);
            Extension.AddParameter(command, "@6", DbType.Int32, 1);
            Extension.AddParameter(command, "@7", DbType.Int64, Common.LoginUser.ID);
            // plot_timestamp records the time returned by GetSystemDateTime, including the time of
            // day.
            Extension.AddParameter(command, "@8", DbType.DateTime, Common.DBController.GetSystemDateTime());
            Extension.AddParameter(command, "@9", DbType.Int64, Common.GetComboID(this.aBank, -1L));
            result = Common.DBController.Execute(command);
            if (result)
            {
                // ResultAutoID is used only when a new lot was inserted. An update keeps the id
                // taken from CurrentDataRow.
                pNewAutoID = command.ResultAutoID;
                if (autoID == -1L)
                {
                    // The payment lines point at the new id, so the header insert must succeed
                    // before any line is written.
                    this.SaveDetails(pNewAutoID);
                }
                else
                {
                    this.SaveDetails(autoID);
                }
                // The key info file is named after the lot code. With an empty code, no file is
                // written.
                if (!string.IsNullOrEmpty(this.aCode.Text))
                {
                    this.aFileGrid.SaveKeyInfoFile(this.aCode.Text + ".code");
                }
            }
            return result;
        }

        /// <summary>
        /// Writes one FlatPayment line per unit row under lot pAutoID, using each row's amount and
        /// flp_auto_id. The header must be saved first so pAutoID exists.
        /// </summary>
        public void SaveDetails(long pAutoID)
        {
            // This commits an edit still open in the flat or car grid. Without it, the amount being
            // typed would not reach the DataTable before the rows are read.
            this.aMainGridView.CloseEditor();
            this.aMainGridView.UpdateCurrentRow();
            this.aMainCarGridView.CloseEditor();
            this.aMainCarGridView.UpdateCurrentRow();
            DataTable table = this._FlatDataView.Table;
            if (this._CarDataView != null)
            {
                // The car rows are merged into the flat table, so one loop saves both kinds of
                // unit.
                table.Merge(this._CarDataView.Table);
            }
            foreach (DataRow row in table.Rows)
            {
                string sql = "";
                // GetValue supplies the defaults -1, -1, 0 and an empty string when a column holds
                // no value, so such a row counts as having no payment line and a zero amount.
                long flatAutoID = Convert.ToInt64(memdb.main.GetValue(row, "_auto_id", -1));
                long paymentAutoID = Convert.ToInt64(memdb.main.GetValue(row, "flp_auto_id", -1));
                decimal amount = Convert.ToDecimal(memdb.main.GetValue(row, "amount", 0));
                string remark = memdb.main.GetValue(row, "remark", "").ToString();
                // An amount of zero deletes the unit's existing payment line, or writes nothing if
                // it never had one. A non-zero amount inserts when flp_auto_id is -1 and updates
                // otherwise. Setting a unit to 0 is therefore how its line is removed.
                if (amount == decimal.Zero)
                {
                    if (paymentAutoID > -1L)
                    {
                        // A row whose amount has gone back to 0 deletes its line. For example,
                        // flp_auto_id 17 with amount 0 issues delete for _auto_id 17.
                        sql = string.Format("delete from FlatPayment where _auto_id = {0}", paymentAutoID);
                    }
                }
                else if (paymentAutoID <= -1L)
                {
                    sql = "INSERT INTO [FlatPayment]\r\n                               ([flp_flat_auto_id]\r\n                               ,[flp_coa_auto_id]\r\n                               ,[flp_date]\r\n                               ,[flp_amount]\r\n                               ,[flp_interest]\r\n                               ,[flp_total]\r\n                               ,[flp_pay_auto_id]\r\n                               ,[flp_remark]\r\n                               ,[flp_eve_auto_id]\r\n                                ,[flp_bank_auto_id])\r\n                         VALUES\r\n                               (@1\r\n                               ,@2\r\n                               ,@3\r\n                               ,@4\r\n                               ,@5\r\n                               ,@6\r\n                               ,@7\r\n                               ,@8\r\n                               ,@9\r\n                                ,@10)";
                }
                else
                {
                    sql = "UPDATE [FlatPayment]\r\n                               SET [flp_flat_auto_id] = @1\r\n                                  ,[flp_coa_auto_id] = @2\r\n                                  ,[flp_date] = @3\r\n                                  ,[flp_amount] = @4\r\n                                  ,[flp_interest] = @5\r\n                                  ,[flp_total] = @6\r\n                                  ,[flp_pay_auto_id] = @7\r\n                                  ,[flp_remark] = @8\r\n                                  ,[flp_eve_auto_id] = @9\r\n                                    ,[flp_bank_auto_id] = @10\r\n                             WHERE _auto_id = @0";
                }
                if (!string.IsNullOrEmpty(sql))
                {
                    // The third argument is true only for inserts, matching how SaveData builds
                    // its command for a new lot.
                    IxraFen.Database.CommandInfo command = new IxraFen.Database.CommandInfo(sql, IxraFen.Database.CommandType.Text, paymentAutoID <= -1L);
                    // Only the UPDATE text refers to @0. The INSERT text ignores it.
                    Extension.AddParameter(command, "@0", DbType.Int64, paymentAutoID);
                    Extension.AddParameter(command, "@1", DbType.Int64, flatAutoID);
                    Extension.AddParameter(command, "@2", DbType.Int64, this.COAAutoID);
                    Extension.AddParameter(command, "@3", DbType.DateTime, this.aDate.Value.Date);
                    Extension.AddParameter(command, "@4", DbType.Decimal, amount);
                    // Interest is always written as 0, so flp_total always equals flp_amount.
                    Extension.AddParameter(command, "@5", DbType.Decimal, 0);
                    Extension.AddParameter(command, "@6", DbType.Decimal, amount);
                    Extension.AddParameter(command, "@7", DbType.Int64, pAutoID);
                    Extension.AddParameter(command, "@8", DbType.String, remark);
                    // Payment lines written from this screen always carry -1 in flp_eve_auto_id.
                    Extension.AddParameter(command, "@9", DbType.Int64, -1);
                    // Every line takes the lot's currently selected bank, so changing the bank
                    // rewrites it on all saved lines.
                    Extension.AddParameter(command, "@10", DbType.Int64, Common.GetComboID(this.aBank, -1L));
                    Common.DBController.Execute(command);
                }
            }
        }

        /// <summary>
        /// Opens an empty edit form for the given account. The listing grid reloads only if that
        /// form closed with a successful save.
        /// </summary>
        public static void OnAdd(object sender, ButtonClickArgs e, long pCOAAutoID, string pCOAName)
        {
            grid contentControl = e.ContentControl as grid;
            if (contentControl != null)
            {
                if (ShowEditForm(null, pCOAAutoID, pCOAName))
                {
                    contentControl.ReloadData();
                }
            }
        }

        /// <summary>
        /// Deletes the lot behind the grid's selected row through Common.DeleteRecord. Does nothing
        /// when no row is selected or the content is not a grid.
        /// </summary>
        public static void OnDelete(object sender, ButtonClickArgs e)
        {
            grid contentControl = e.ContentControl as grid;
            if (contentControl != null)
            {
                DataRow dataRow = contentControl.GetDataRow();
                if (dataRow != null)
                {
                    long pDataAutoID = Convert.ToInt64(dataRow["_auto_id"]);
                    if (Common.DeleteRecord("PaymentLot", pDataAutoID, new string[0]))
                    {
                        // Runs only after DeleteRecord reports success. The lot's payment lines
                        // are not deleted; they are detached by setting flp_pay_auto_id to -1.
                        Common.DBController.ExecuteQuery(string.Format("update FlatPayment set flp_pay_auto_id = -1 where flp_pay_auto_id = {0}", pDataAutoID));
                        contentControl.ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the selected lot in the edit form with the listing's account, then reloads the
        /// listing after a successful save.
        /// </summary>
        public static void OnEdit(object sender, ButtonClickArgs e, long pCOAAutoID, string pCOAName)
        {
            grid contentControl = e.ContentControl as grid;
            if (contentControl != null)
            {
                DataRow dataRow = contentControl.GetDataRow();
                if (dataRow != null)
                {
                    if (ShowEditForm(dataRow, pCOAAutoID, pCOAName))
                    {
                        contentControl.ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// Runs IsValid before any database write. If validation or the save fails, the form stays
        /// open with the user's data still in place.
        /// </summary>
        public static void OnSaveData(object sender, ButtonClickArgs e)
        {
            PaymentLotEdit contentControl = e.ContentControl as PaymentLotEdit;
            if ((contentControl != null) && contentControl.IsValid())
            {
                long pNewAutoID = -1L;
                if (contentControl.SaveData(ref pNewAutoID))
                {
                    // Setting DialogResult to OK closes the edit form. ShowEditForm then returns
                    // true, and the caller reloads its listing.
                    e.MainForm.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Builds and shows the modal listing of payment lots for the account, year and month
        /// chosen in the search panel. The listing, the search panel and the button handlers share
        /// aSearch and aListView through closures.
        /// </summary>
        public static void OnShowListing(object sender, ButtonClickArgs e)
        {
            PaymentLotSearch aSearch = new PaymentLotSearch();
            grid aListView = new grid();
            // A new search simply reloads the listing, which reads the year, month and account
            // from aSearch each time.
            aSearch.OnSearch += (s, e1) => {
                aListView.ReloadData();
            };
            // Runs on every reload, so each reload reads the search panel's current account, year
            // and month.
            aListView.ReloadDataRequest += (s, pEventArgs) => {
                long coaAutoID = aSearch.COAAutoID;
                string coaName = aSearch.COAName;
                // Day 1 of the chosen month. The DateTime constructor throws if the year or month
                // from aSearch is out of range.
                DateTime time = new DateTime(aSearch.Year, aSearch.Month, 1);
                // This is the last day of the month. The query then adds one day to it, so the
                // upper bound becomes the first day of the next month.
                DateTime time2 = time.AddMonths(1).AddDays(-1.0);
                // Rows are kept when plot_date falls on or after the first day of the chosen month
                // and before the first day of the next month. For month 3, that is day 1 of month 3
                // up to, not including, day 1 of month 4. The bounds are written into the SQL text
                // as yyyy/MM/dd strings.
                string sql = string.Format("select PaymentLot.*\r\n                                            , [ChartOfAccount].coa_name, [ChartOfAccount].coa_othername\r\n                                            , [Listings].lst_name\r\n                                                                \r\n                                            , isnull((select sum(flp_amount) from FlatPayment where FlatPayment.flp_pay_auto_id = PaymentLot._auto_id),0) as total\r\n                                            from PaymentLot\r\n                                            left join [ChartOfAccount] on ChartOfAccount._auto_id = PaymentLot.plot_coa_auto_id\r\n                                            left join [Listings] on Listings._auto_id = PaymentLot.plot_bank_auto_id\r\n                                            where ChartOfAccount._auto_id = {0}\r\n                                            and (plot_date >= '{1}' and plot_date < '{2}')\r\n                                            order by plot_code desc, plot_date desc", coaAutoID, time.ToString("yyyy/MM/dd"), time2.AddDays(1.0).ToString("yyyy/MM/dd"));
                DataTable table = Common.DBController.Fill(sql);
                // total is the sum of each lot's FlatPayment amounts, or 0 through isnull when the
                // lot has no lines.
                aListView.SetDataTable(new DataView(table));
            };
            // The first load runs before the columns are defined. The column definitions then bind
            // by field name to the loaded table.
            aListView.ReloadData();
            aListView.StartAddColumn();
            aListView.AddColumn("編號", "plot_code", 120, null, DataGridViewContentAlignment.MiddleLeft, "");
            aListView.AddColumn("日期", "plot_date", 120, typeof(DateTime), DataGridViewContentAlignment.MiddleLeft, "yyyy/MM/dd");
            aListView.AddColumn("會計項目", "coa_othername", 180, null, DataGridViewContentAlignment.MiddleLeft, "");
            aListView.AddColumn("銀行", "lst_name", 100, null, DataGridViewContentAlignment.MiddleLeft, "");
            aListView.AddColumn("備註", "plot_remark", 250, null, DataGridViewContentAlignment.MiddleLeft, "");
            aListView.AddColumn("總金額", "total", 120, typeof(decimal), DataGridViewContentAlignment.MiddleRight, "n2");
            aListView.EndAddColumn();
            // Opening a lot by clicking a row requires the acc-payment-edit permission. The
            // listing reloads only when the edit was saved.
            aListView.DataRowClicked += delegate (object s, EventArgs pEventArgs) {
                if (Common.CheckUserKey("acc-payment-edit") && (aListView.GetDataRow() != null))
                {
                    if (ShowEditForm(aListView.GetDataRow(), aSearch.COAAutoID, aSearch.COAName))
                    {
                        aListView.ReloadData();
                    }
                }
            };
            // The add, edit and delete buttons are enabled by the user's acc-payment-add,
            // acc-payment-edit and acc-payment-delete keys. Print and help have no handler.
            using (editform form = new editform())
            {
                form.ButtonPanelDockStyle = DockStyle.Top;
                form.Width = 960;
                form.Height = 600;
                // The window takes the caption of the button that opened it, so sender must be a
                // memdb button, or this cast throws.
                form.Text = ((button) sender).Caption;
                form.AddButton("加入", "add", Keys.F2, true, delegate (object sender2, ButtonClickArgs e2) {
                    OnAdd(sender2, e2, aSearch.COAAutoID, aSearch.COAName);
                }, null, Common.CheckUserKey("acc-payment-add"), "");
                form.AddButton("更改", "edit", Keys.F3, true, delegate (object sender2, ButtonClickArgs e2) {
                    OnEdit(sender2, e2, aSearch.COAAutoID, aSearch.COAName);
                }, null, Common.CheckUserKey("acc-payment-edit"), "");
                form.AddButton("刪除", "delete", Keys.F4, true, new EventHandler<ButtonClickArgs>(PaymentLotEdit.OnDelete), null, Common.CheckUserKey("acc-payment-delete"), "");
                form.AddButton("列印", "print", Keys.F11, true, (EventHandler<ButtonClickArgs>) null, (EventArgs) null, true, "");
                form.AddButton("說明", "help", Keys.F1, true, (EventHandler<ButtonClickArgs>) null, (EventArgs) null, true, "");
                form.AddButton("關閉", "cancel", Keys.F12, true, delegate (object sender2, ButtonClickArgs e2) {
                    form.Close();
                }, null, true, "");
                form.RefreshButton();
                form.AddContent(aListView, false);
                form.AddSearch(aSearch);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Shows a modal edit form for a new lot when pDataRow is null, or for an existing lot
        /// otherwise. Returns true only when a save set DialogResult to OK.
        /// </summary>
        public static bool ShowEditForm(DataRow pDataRow, long pCOAAutoID, string pCOAName)
        {
            bool flag = false;
            PaymentLotEdit control = new PaymentLotEdit();
            // The order matters here. COAAutoID must be set before LoadData, because LoadDetails
            // filters the payment lines by it.
            control.ClearData();
            control.COAAutoID = pCOAAutoID;
            control.COAName = pCOAName;
            if (pDataRow != null)
            {
                control.LoadData(pDataRow);
            }
            using (editform form = new editform())
            {
                bool _NoCountCheck = false;
                form.ButtonPanelDockStyle = DockStyle.Bottom;
                form.Text = "付款資料";
                // The Land, Rate and Fee buttons each fill flat amounts from the FlatMortgage
                // column mapped to that type, through LoadPredefinedValue.
                form.AddButton(Common.GetCOAPaymentTypeCaption(COAPaymentType.Land), "card", Keys.None, true, delegate (object sender, ButtonClickArgs e) {
                    control.LoadPredefinedValue(COAPaymentType.Land);
                }, null, true, "");
                form.AddButton(Common.GetCOAPaymentTypeCaption(COAPaymentType.Rate), "card", Keys.None, true, delegate (object sender, ButtonClickArgs e) {
                    control.LoadPredefinedValue(COAPaymentType.Rate);
                }, null, true, "");
                form.AddButton(Common.GetCOAPaymentTypeCaption(COAPaymentType.Fee), "card", Keys.None, true, delegate (object sender, ButtonClickArgs e) {
                    control.LoadPredefinedValue(COAPaymentType.Fee);
                }, null, true, "");
                form.AddButton("儲存", "save", Keys.F4, false, delegate (object sender, ButtonClickArgs e) {
                    // The flag is set before OnSaveData runs. When a successful save closes the
                    // form, FormClosing then skips the unsaved-change prompt.
                    _NoCountCheck = true;
                    OnSaveData(sender, e);
                }, null, true, "");
                // Closing runs the FormClosing handler below. It may cancel the close when flat
                // rows are flagged as changed.
                form.AddButton("關閉", "cancel", Keys.F12, false, delegate (object sender, ButtonClickArgs e) {
                    form.Close();
                }, null, true, "");
                form.RefreshButton();
                form.AddContent(control, true);
                form.Shown += delegate (object sender, EventArgs e) {
                    control.FocusRemark();
                };
                form.FormClosing += delegate (object sender, FormClosingEventArgs e) {
                    // Asks before closing only when some flat row is flagged as changed. Answering
                    // anything but OK keeps the form open.
                    if (!_NoCountCheck && (control.GetChangeCount() > 0))
                    {
                        if (Common.ShowMessage("有資料已經更改，是否確定離開？", IxraFen.General.Message.MessageType.Question) != DialogResult.OK)
                        {
                            e.Cancel = true;
                        }
                    }
                };
                // OnSaveData is the only code here that sets DialogResult to OK. Closing by button
                // or window leaves another result, and this returns false.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    flag = true;
                }
            }
            return flag;
        }
    }
}
