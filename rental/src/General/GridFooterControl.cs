/*
 * Wraps one DevExpress pivot grid in a user control that shows a summary table with grand totals.
 * Callers add row, column and data fields, bind a DataView and can filter it. They can also
 * register callbacks and lists of field names or values. The grid's event handlers read those
 * lists and dictionaries while they compute cell values, drop column header cells and paint cells.
 * The callbacks and lists can be registered before or after binding, because the handlers read
 * them every time the grid raises an event.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using memdb.controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace rental.General
{
    public class GridFooterControl : UserControl, IGridFooter
    {
        #region Fields

        private IContainer components = null;
        /// <summary>
        /// Data field names whose zero cells are painted without text in aMainGrid_CustomDrawCell.
        /// The check uses Contains, so adding a name twice has no extra effect.
        /// </summary>
        private List<String> _HideZeroFieldList = new List<String>();
        /// <summary>
        /// Column header values to drop. Contains compares with Equals, so the boxed type must
        /// match: an int 5 does not match a decimal 5.
        /// </summary>
        private List<Object> _RemoveColumnList = new List<object>();
        /// <summary>
        /// Keyed by the field value itself, not by field name, and looked up with e.Value in
        /// aMainGrid_CustomDrawFieldValue. Keys match by Equals, so the type must match as it does
        /// for _RemoveColumnList.
        /// </summary>
        private Dictionary<Object, Action<PivotCustomDrawFieldValueEventArgs>> _CustomFieldValueList = new Dictionary<object, Action<PivotCustomDrawFieldValueEventArgs>>();
        /// <summary>
        /// Both callback dictionaries are keyed by the data field's FieldName.
        /// </summary>
        private Dictionary<String, Action<PivotCellValueEventArgs>> _CustomCellValueList = new Dictionary<string, Action<PivotCellValueEventArgs>>();
        private Dictionary<String, Action<PivotCustomDrawCellEventArgs>> _CustomDrawCellList = new Dictionary<string, Action<PivotCustomDrawCellEventArgs>>();
        private PivotGridControl aMainGrid;

        #endregion Fields

        #region Constructors

        public GridFooterControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because aMainGrid is created there.
            Common.SetApperance(this.aMainGrid, this.Font);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The stored layout includes appearance, format rules and column options, as set in
        /// InitializeComponent. The stream starts at 1024 bytes and grows as needed.
        /// </summary>
        public Byte[] GetLayout()
        {
            using (MemoryStream aStream = new MemoryStream(1024))
            {
                this.aMainGrid.SaveLayoutToStream(aStream);
                return aStream.ToArray();
            }
        }

        public PivotGridControl GetPivotGrid()
        {
            return this.aMainGrid;
        }

        /// <summary>
        /// SetFilter only acts when the source is a DataView, so bind through this method.
        /// </summary>
        public void SetDataTable(DataView pDataView)
        {
            this.aMainGrid.DataSource = pDataView;
        }

        public void BeginUpdate()
        {
            this.aMainGrid.BeginUpdate();
        }

        public void EndUpdate()
        {
            this.aMainGrid.EndUpdate();
        }

        public PivotGridField GetField(String pField)
        {
            return this.aMainGrid.Fields[pField];
        }

        public void AddCustomFieldEvent(Object pObject, Action<PivotCustomDrawFieldValueEventArgs> pEvent)
        {
            // Assigning through the indexer replaces an earlier callback for the same key, so each
            // key has at most one callback.
            this._CustomFieldValueList[pObject] = pEvent;
        }

        public void AddCustomCellValueEvent(String pField, Action<PivotCellValueEventArgs> pEvent)
        {
            this._CustomCellValueList[pField] = pEvent;
        }

        public void AddCustomDrawCellEvent(String pField, Action<PivotCustomDrawCellEventArgs> pEvent)
        {
            this._CustomDrawCellList[pField] = pEvent;
        }

        /// <summary>
        /// Adds a column-area field with a default width of 150 and a minimum of 80. A pWidth of -1
        /// keeps the default. Formatting applies only when pFormat is not empty. In that case
        /// values are right-aligned and the format string is set, but the format type changes only
        /// for DateTime or decimal. Example: ("Date", "Date", -1, "yyyy-MM", typeof(DateTime))
        /// gives width 150, right alignment and a DateTime value format.
        /// </summary>
        public void AddColumn(String pField, string pCaption, int pWidth = -1, String pFormat = "", Type pType = null)
        {
            this.aMainGrid.Fields.Add(pField, PivotArea.ColumnArea).Caption = pCaption;
            this.aMainGrid.Fields[pField].Width = 150;
            this.aMainGrid.Fields[pField].MinWidth = 80;

            if (pWidth > -1)
            {
                this.aMainGrid.Fields[pField].Width = pWidth;
            }

            if (!String.IsNullOrEmpty(pFormat))
            {
                this.aMainGrid.Fields[pField].Appearance.Value.TextOptions.HAlignment = HorzAlignment.Far;

                if (pType == typeof(DateTime))
                {
                    this.aMainGrid.Fields[pField].ValueFormat.FormatType = FormatType.DateTime;
                }
                else if (pType == typeof(decimal))
                {
                    this.aMainGrid.Fields[pField].ValueFormat.FormatType = FormatType.Numeric;
                }
                this.aMainGrid.Fields[pField].ValueFormat.FormatString = pFormat;
            }
        }

        public void RemoveField(String pField)
        {
            this.aMainGrid.Fields.Remove(this.aMainGrid.Fields[pField]);
        }

        public void SetFieldOrder(String pField, int pOrder)
        {
            this.aMainGrid.Fields[pField].AreaIndex = pOrder;
        }

        /// <summary>
        /// Differs from AddColumn: the default width is 200, no minimum width is set, and the
        /// format goes on both the header values and the cells.
        /// </summary>
        public void AddRow(String pField, string pCaption, int pWidth = -1, String pFormat = "", Type pType = null)
        {
            this.aMainGrid.Fields.Add(pField, PivotArea.RowArea).Caption = pCaption;
            this.aMainGrid.Fields[pField].Width = 200;

            if (pWidth > -1)
            {
                this.aMainGrid.Fields[pField].Width = pWidth;
            }

            if (!String.IsNullOrEmpty(pFormat))
            {
                this.aMainGrid.Fields[pField].Appearance.Value.TextOptions.HAlignment = HorzAlignment.Far;

                if (pType == typeof(DateTime))
                {
                    this.aMainGrid.Fields[pField].ValueFormat.FormatType = FormatType.DateTime;
                    this.aMainGrid.Fields[pField].CellFormat.FormatType = FormatType.DateTime;
                }
                else if (pType == typeof(decimal))
                {
                    this.aMainGrid.Fields[pField].ValueFormat.FormatType = FormatType.Numeric;
                    this.aMainGrid.Fields[pField].CellFormat.FormatType = FormatType.Numeric;
                }
                this.aMainGrid.Fields[pField].ValueFormat.FormatString = pFormat;
                this.aMainGrid.Fields[pField].CellFormat.FormatString = pFormat;
            }
        }

        /// <summary>
        /// Data-area fields show cells and grand totals with the numeric format "n2", so 1234.5
        /// shows as 1,234.50 in the current culture. No default width is set, only a minimum of
        /// 100.
        /// </summary>
        public void AddCalculate(String pField, String pCaption, int pWidth = -1)
        {
            this.aMainGrid.Fields.Add(pField, PivotArea.DataArea).Caption = pCaption;
            this.aMainGrid.Fields[pField].CellFormat.FormatType = FormatType.Numeric;
            this.aMainGrid.Fields[pField].CellFormat.FormatString = "n2";
            this.aMainGrid.Fields[pField].GrandTotalCellFormat.FormatType = FormatType.Numeric;
            this.aMainGrid.Fields[pField].GrandTotalCellFormat.FormatString = "n2";
            this.aMainGrid.Fields[pField].Appearance.ValueGrandTotal.TextOptions.HAlignment = HorzAlignment.Far;
            this.aMainGrid.Fields[pField].MinWidth = 100;

            if (pWidth > -1)
            {
                this.aMainGrid.Fields[pField].Width = pWidth;
            }
        }

        /// <summary>
        /// Values collected here are applied in aMainGrid_CustomFieldValueCells the next time the
        /// grid builds its header cells.
        /// </summary>
        public void AddRemoveColumnValue(Object pValue)
        {
            this._RemoveColumnList.Add(pValue);
        }

        public void SetFilter(String pFilter)
        {
            // For any other data source the filter is ignored without an error.
            if (this.aMainGrid.DataSource is DataView)
            {
                (this.aMainGrid.DataSource as DataView).RowFilter = pFilter;
            }
        }

        public void HideZero(String pField)
        {
            this._HideZeroFieldList.Add(pField);
        }

        public void ClearRow()
        {
            // GetFieldsByArea returns a separate list, so removing fields from the grid while
            // walking that list does not disturb the loop.
            this.aMainGrid.GetFieldsByArea(PivotArea.RowArea).ForEach(_Field => this.aMainGrid.Fields.Remove(_Field));
        }

        public void ClearCalculate()
        {
            this.aMainGrid.GetFieldsByArea(PivotArea.DataArea).ForEach(_Field => this.aMainGrid.Fields.Remove(_Field));
        }

        #region Events

        #region Grid

        /// <summary>
        /// The row grand total gets a fixed label. A column grand total shows its data field's
        /// caption, so each data field's total column is named by its caption.
        /// </summary>
        private void aMainGrid_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
        {
            if (!e.IsColumn && e.ValueType == PivotGridValueType.GrandTotal)
            {
                e.DisplayText = "總數:";
            }
            else if (e.IsColumn && e.ValueType == PivotGridValueType.GrandTotal)
            {
                if (e.DataField != null)
                    e.DisplayText = e.DataField.Caption;
            }
        }

        /// <summary>
        /// Grand total rows are drawn in bold. Zero cells of fields named in _HideZeroFieldList get
        /// only their background and focus frame, and e.Handled stops the default text. A
        /// registered draw callback then runs and can see e.Handled. A value that cannot be
        /// converted to decimal throws, the empty catch swallows it, and any registered draw
        /// callback is skipped.
        /// </summary>
        private void aMainGrid_CustomDrawCell(object sender, PivotCustomDrawCellEventArgs e)
        {
            try
            {
                if (e.RowValueType == PivotGridValueType.GrandTotal)
                {
                    // A new bold Font is created on every paint of a grand total cell, based on
                    // the control's current font.
                    Font newBoldFont = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
                    e.Appearance.Font = newBoldFont;
                    e.Appearance.Options.UseFont = true;
                }

                if (e.RowValueType == PivotGridValueType.Value)
                {
                    if (e.DataField != null && e.Value != null)
                    {
                        if (this._HideZeroFieldList.Contains(e.DataField.FieldName))
                        {
                            if (Convert.ToDecimal(e.Value) == 0)
                            {
                                e.Appearance.DrawBackground(e.GraphicsCache, e.Bounds);
                                if (e.Focused)
                                {
                                    Rectangle bounds1 = e.Bounds;
                                    // Shrinks the rectangle by one pixel on each side, so
                                    // (0,0,100,20) becomes (1,1,98,18) and the focus frame sits
                                    // inside the cell border.
                                    bounds1.Inflate(-1, -1);
                                    e.GraphicsCache.Paint.DrawFocusRectangle(e.Graphics, bounds1, e.Appearance.ForeColor, e.Appearance.BackColor);
                                }
                                e.Handled = true;
                            }
                        }
                    }
                }

                if (e.DataField != null && e.RowValueType == PivotGridValueType.Value)
                {
                    if (this._CustomDrawCellList.ContainsKey(e.DataField.FieldName))
                    {
                        this._CustomDrawCellList[e.DataField.FieldName].Invoke(e);
                    }
                }
            }
            catch (Exception) { }
        }

        private void aMainGrid_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
        }

        private void aMainGrid_CustomUnboundFieldData(object sender, CustomFieldDataEventArgs e)
        {
        }

        private void aMainGrid_CustomFieldValueCells(object sender, PivotCustomFieldValueCellsEventArgs e)
        {
            try
            {
                if (this._RemoveColumnList.Count > 0)
                {

                    // Walks backwards because e.Remove shifts the cells after the removed one.
                    // Subtotal cells are kept even when their value is in the list.
                    for (int i = e.GetCellCount(true) - 1; i >= 0; i--)
                    {
                        DevExpress.XtraPivotGrid.FieldValueCell _Cell = e.GetCell(true, i);
                        if (_Cell == null)
                        {
                            continue;
                        }

                        if (this._RemoveColumnList.Contains(_Cell.Value) && _Cell.ValueType != PivotGridValueType.Total)
                            e.Remove(_Cell);
                    }
                }
            }
            catch (Exception) { }
        }

        private void aMainGrid_CustomDrawFieldHeader(object sender, PivotCustomDrawFieldHeaderEventArgs e)
        {
        }

        private void aMainGrid_CustomDrawFieldValue(object sender, PivotCustomDrawFieldValueEventArgs e)
        {
            // Returns early because a null key would make ContainsKey throw.
            if (e.Value == null)
                return;

            try
            {
                if (this._CustomFieldValueList.Count > 0)
                {
                    if (this._CustomFieldValueList.ContainsKey(e.Value))
                    {
                        this._CustomFieldValueList[e.Value].Invoke(e);
                    }
                }
            }
            catch (Exception) { }
        }

        private void aMainGrid_CustomCellValue(object sender, PivotCellValueEventArgs e)
        {
            try
            {
                // The callback can overwrite e.Value to change what the cell shows for that data
                // field.
                if (e.DataField != null && this._CustomCellValueList.ContainsKey(e.DataField.FieldName))
                {
                    this._CustomCellValueList[e.DataField.FieldName].Invoke(e);
                }
            }
            catch (Exception) { }
        }

        #endregion Grid

        #endregion Events

        /// <summary>
        /// components is only assigned null in this class, so disposal here passes straight to the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a grid that fills the control. Users cannot drag, sort, filter, expand or use
        /// menus. Column totals, column headers and data headers are hidden. A format rule named
        /// "HideZero" paints cells equal to decimal 0 with transparent colours. The layout options
        /// make GetLayout save appearance and format rules.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraPivotGrid.PivotGridFormatRule pivotGridFormatRule1 = new DevExpress.XtraPivotGrid.PivotGridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraPivotGrid.FormatRuleTotalTypeSettings formatRuleTotalTypeSettings1 = new DevExpress.XtraPivotGrid.FormatRuleTotalTypeSettings();
            this.aMainGrid = new DevExpress.XtraPivotGrid.PivotGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // aMainGrid
            // 
            this.aMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            pivotGridFormatRule1.Name = "HideZero";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.Transparent;
            formatConditionRuleValue1.Appearance.ForeColor = System.Drawing.Color.Transparent;
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue1.Value1 = 0M;
            pivotGridFormatRule1.Rule = formatConditionRuleValue1;
            pivotGridFormatRule1.Settings = formatRuleTotalTypeSettings1;
            this.aMainGrid.FormatRules.Add(pivotGridFormatRule1);
            this.aMainGrid.Location = new System.Drawing.Point(0, 0);
            this.aMainGrid.Name = "aMainGrid";
            this.aMainGrid.OptionsCustomization.AllowCustomizationForm = false;
            this.aMainGrid.OptionsCustomization.AllowDrag = false;
            this.aMainGrid.OptionsCustomization.AllowDragInCustomizationForm = false;
            this.aMainGrid.OptionsCustomization.AllowEdit = false;
            this.aMainGrid.OptionsCustomization.AllowExpand = false;
            this.aMainGrid.OptionsCustomization.AllowExpandOnDoubleClick = false;
            this.aMainGrid.OptionsCustomization.AllowFilter = false;
            this.aMainGrid.OptionsCustomization.AllowFilterBySummary = false;
            this.aMainGrid.OptionsCustomization.AllowSort = false;
            this.aMainGrid.OptionsCustomization.AllowSortBySummary = false;
            this.aMainGrid.OptionsLayout.Columns.StoreAllOptions = true;
            this.aMainGrid.OptionsLayout.Columns.StoreAppearance = true;
            this.aMainGrid.OptionsLayout.ResetOptions = DevExpress.XtraPivotGrid.PivotGridResetOptions.None;
            this.aMainGrid.OptionsLayout.StoreAllOptions = true;
            this.aMainGrid.OptionsLayout.StoreAppearance = true;
            this.aMainGrid.OptionsLayout.StoreFormatRules = true;
            this.aMainGrid.OptionsLayout.StoreLayoutOptions = true;
            this.aMainGrid.OptionsMenu.EnableFieldValueMenu = false;
            this.aMainGrid.OptionsMenu.EnableHeaderAreaMenu = false;
            this.aMainGrid.OptionsMenu.EnableHeaderMenu = false;
            this.aMainGrid.OptionsView.ShowColumnGrandTotalHeader = false;
            this.aMainGrid.OptionsView.ShowColumnGrandTotals = false;
            this.aMainGrid.OptionsView.ShowColumnHeaders = false;
            this.aMainGrid.OptionsView.ShowColumnTotals = false;
            this.aMainGrid.OptionsView.ShowDataHeaders = false;
            this.aMainGrid.OptionsView.ShowFilterHeaders = false;
            this.aMainGrid.OptionsView.ShowGrandTotalsForSingleValues = true;
            this.aMainGrid.OptionsView.ShowRowGrandTotalHeader = false;
            this.aMainGrid.OptionsView.ShowRowTotals = false;
            this.aMainGrid.Size = new System.Drawing.Size(366, 174);
            this.aMainGrid.TabIndex = 0;
            this.aMainGrid.CustomFieldValueCells += new DevExpress.XtraPivotGrid.PivotCustomFieldValueCellsEventHandler(this.aMainGrid_CustomFieldValueCells);
            this.aMainGrid.CustomUnboundFieldData += new DevExpress.XtraPivotGrid.CustomFieldDataEventHandler(this.aMainGrid_CustomUnboundFieldData);
            this.aMainGrid.FieldValueDisplayText += new DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventHandler(this.aMainGrid_FieldValueDisplayText);
            this.aMainGrid.CustomCellValue += new System.EventHandler<DevExpress.XtraPivotGrid.PivotCellValueEventArgs>(this.aMainGrid_CustomCellValue);
            this.aMainGrid.CellDoubleClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.aMainGrid_CellDoubleClick);
            this.aMainGrid.CustomDrawCell += new DevExpress.XtraPivotGrid.PivotCustomDrawCellEventHandler(this.aMainGrid_CustomDrawCell);
            this.aMainGrid.CustomDrawFieldHeader += new DevExpress.XtraPivotGrid.PivotCustomDrawFieldHeaderEventHandler(this.aMainGrid_CustomDrawFieldHeader);
            this.aMainGrid.CustomDrawFieldValue += new DevExpress.XtraPivotGrid.PivotCustomDrawFieldValueEventHandler(this.aMainGrid_CustomDrawFieldValue);
            // 
            // GridFooterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aMainGrid);
            this.Font = new System.Drawing.Font("Microsoft JhengHei UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "GridFooterControl";
            this.Size = new System.Drawing.Size(366, 174);
            ((System.ComponentModel.ISupportInitialize)(this.aMainGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Methods
    }
}
