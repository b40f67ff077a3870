// Stand-in for DevExpress.XtraGrid.Views.Grid (DevExpress WinForms grid, not served): the grid
// view with its option bags and appearances, grouping with group footers, the footer sums,
// the new-item row, layout streams, and export/print of what it shows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.Internal;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridEditingMode { Default, Inplace, EditForm }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs pMouse, GridColumn pColumn)
            : base(pMouse.Button, pMouse.Clicks, pMouse.X, pMouse.Y, pMouse.Delta)
        {
            Column = pColumn;
        }
        public GridColumn Column { get; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class FooterCellCustomDrawEventArgs : EventArgs
    {
        internal FooterCellCustomDrawEventArgs(Graphics pGraphics, Rectangle pBounds, GridColumn pColumn, string pDisplayText)
        {
            Bounds = pBounds;
            Column = pColumn;
            Info = new GridFooterCellInfoArgs(pGraphics, pDisplayText);
            Painter = new FooterCellPainter();
        }
        public Rectangle Bounds { get; }
        public GridColumn Column { get; }
        public GridFooterCellInfoArgs Info { get; }
        public FooterCellPainter Painter { get; }
        /// <summary>True when the handler drew the cell itself.</summary>
        public bool Handled { get; set; }
    }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    #region Option bags

    public class GridOptionsBehavior
    {
        internal Action Changed;
        private bool _Editable = true;
        public bool Editable { get { return _Editable; } set { _Editable = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        public GridEditingMode EditingMode { get; set; } = GridEditingMode.Default;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        /// <summary>Header clicks sort the rows while this is on.</summary>
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public DefaultBoolean ShowAddNewSummaryItem { get; set; } = DefaultBoolean.Default;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowSplitItem { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        /// <summary>Enter moves to the next focusable cell (and on to the next row).</summary>
        public bool EnterMoveNextColumn { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class GridOptionsView
    {
        internal Action Changed;
        private bool _ShowFooter;
        private bool _ShowViewCaption;
        private bool _ShowIndicator = true;
        private bool _ColumnAutoWidth = true;
        private NewItemRowPosition _NewItemRowPosition = NewItemRowPosition.None;
        private GroupFooterShowMode _GroupFooterShowMode = GroupFooterShowMode.VisibleIfExpanded;

        public bool ShowFooter { get { return _ShowFooter; } set { _ShowFooter = value; Changed?.Invoke(); } }
        public bool ShowViewCaption { get { return _ShowViewCaption; } set { _ShowViewCaption = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get { return _ShowIndicator; } set { _ShowIndicator = value; Changed?.Invoke(); } }
        /// <summary>Off: columns keep their widths and the grid scrolls sideways.</summary>
        public bool ColumnAutoWidth { get { return _ColumnAutoWidth; } set { _ColumnAutoWidth = value; Changed?.Invoke(); } }
        public NewItemRowPosition NewItemRowPosition { get { return _NewItemRowPosition; } set { _NewItemRowPosition = value; Changed?.Invoke(); } }
        public GroupFooterShowMode GroupFooterShowMode { get { return _GroupFooterShowMode; } set { _GroupFooterShowMode = value; Changed?.Invoke(); } }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; } = FilterButtonShowMode.Default;
    }

    public class GridViewAppearances
    {
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    #endregion

    public class GridView : ColumnView
    {
        private int _RowHeight = -1;

        /// <summary>The row height set in code; -1 lets the row font decide.</summary>
        internal int RowHeightSetting { get { return _RowHeight; } }

        public GridView()
        {
            GroupSummary = new GridGroupSummaryItemCollection(this);
            OptionsView.Changed = () => { RefreshData(); };
            OptionsBehavior.Changed = RefreshLayout;
            foreach (var _Appearance in new[] { Appearance.Row, Appearance.HeaderPanel, Appearance.FooterPanel, Appearance.GroupRow, Appearance.ViewCaption })
                _Appearance.Changed += (s, e) => Grid?.RequestSyncLater();
        }

        public GridView(GridControl pGridControl) : this()
        {
            GridControl = pGridControl;
        }

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridGroupSummaryItemCollection GroupSummary { get; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        public event RowCellClickEventHandler RowCellClick;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;

        internal void RaiseRowCellClick(RowCellClickEventArgs e) { RowCellClick?.Invoke(this, e); }
        internal void RaiseCustomDrawFooterCell(FooterCellCustomDrawEventArgs e) { CustomDrawFooterCell?.Invoke(this, e); }

        internal GridDataGridView Grid { get { return GridControl == null || GridControl.MainView != this ? null : GridControl.Grid; } }

        internal override int NewItemRowHandleIfShown
        {
            get { return OptionsView.NewItemRowPosition == NewItemRowPosition.None ? GridControl.InvalidRowHandle : GridControl.NewItemRowHandle; }
        }

        internal override bool ShowGroupFooters
        {
            get { return OptionsView.GroupFooterShowMode != GroupFooterShowMode.Hidden && GroupSummary.Count > 0; }
        }

        /// <summary>The height of the data rows in pixels.</summary>
        public int RowHeight
        {
            get { return _RowHeight > 0 || Grid == null ? _RowHeight : Grid.RowTemplate.Height; }
            set { _RowHeight = value; RefreshLayout(); }
        }

        /// <summary>The handle of the first data row scrolled into view.</summary>
        public int TopRowIndex
        {
            // Read and set here as the handle of a data row; in DevExpress TopRowIndex is a
            // visible row index, which counts group rows too.
            get
            {
                var _Grid = Grid;
                if (_Grid == null || _Grid.FirstDisplayedScrollingRowIndex < 0) return 0;
                for (int i = _Grid.FirstDisplayedScrollingRowIndex; i < Entries.Count; i++)
                    if (Entries[i].Kind == RowKind.Data) return Entries[i].Handle;
                return 0;
            }
            set
            {
                var _Grid = Grid;
                var _Index = Entries.FindIndex(e => e.Kind == RowKind.Data && e.Handle == value);
                if (_Grid != null && _Index >= 0 && _Index < _Grid.Rows.Count) _Grid.FirstDisplayedScrollingRowIndex = _Index;
            }
        }

        internal override void Attach(GridControl pGridControl)
        {
            RefreshLayout();
        }

        /// <summary>
        /// Does nothing in this stub, where group rows are never collapsed; in DevExpress it
        /// expands every collapsed group row.
        /// </summary>
        public void ExpandAllGroups() { /* groups are always shown expanded */ }

        /// <summary>Sizes each column to its header and cell texts.</summary>
        public void BestFitColumns()
        {
            var _Grid = Grid;
            if (_Grid == null) return;
            _Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            var _Widths = _Grid.Columns.Cast<DataGridViewColumn>().ToDictionary(c => (GridColumn)c.Tag, c => c.Width);
            foreach (var _Pair in _Widths) _Pair.Key.Width = _Pair.Value;
        }

        public override void CloseEditor()
        {
            Grid?.CommitEditor();
        }

        internal override void OnDataRefreshed() { Grid?.RequestSync(true); }
        internal override void OnViewCaptionChanged() { Grid?.RequestSyncLater(); }
        internal override void OnFocusedCellChanged() { Grid?.RequestSync(false); }
        internal override void OnColumnsChanged() { RefreshLayout(); }
        internal override void OnColumnChanged(GridColumn pColumn, bool pLayout)
        {
            if (pLayout) RefreshLayout();
            else Grid?.ApplyColumnStates();
        }

        /// <summary>Rebuilds the grid's columns and styles from the view's settings.</summary>
        public void RefreshLayout()
        {
            if (Grid == null) return;
            Grid.BuildColumns();
            RefreshData();
        }

        /// <summary>The visible columns in display order: fixed-left ones first.</summary>
        internal List<GridColumn> GetVisibleColumns()
        {
            var _Group = GetGroupColumn();
            return Columns.Where(c => c.Visible && c != _Group)
                .OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : c.Fixed == FixedStyle.Right ? 2 : 1)
                .ThenBy(c => c.VisibleIndex).ThenBy(c => c.AbsoluteIndex).ToList();
        }

        #region Display texts

        /// <summary>The text a cell shows: the column's display format (else its editor's), or the
        /// lookup's display member.</summary>
        internal string GetDisplayText(GridColumn pColumn, object pValue)
        {
            var _Lookup = pColumn.ColumnEdit as RepositoryItemGridLookUpEdit;
            if (_Lookup != null) return _Lookup.GetDisplayText(pValue);
            if (pValue is bool) return (bool)pValue ? "✓" : "";
            var _Format = pColumn.DisplayFormat;
            if ((_Format.FormatType == FormatType.None || string.IsNullOrEmpty(_Format.FormatString)) && pColumn.ColumnEdit != null)
                _Format = pColumn.ColumnEdit.DisplayFormat;
            return _Format.GetDisplayText(pValue);
        }

        internal string GetCellText(RowEntry pEntry, GridColumn pColumn)
        {
            switch (pEntry.Kind)
            {
                case RowKind.Data:
                    return GetDisplayText(pColumn, GetValue((DataRowView)GetRow(pEntry.Handle), pColumn.FieldName));
                case RowKind.GroupFooter:
                    var _Item = GroupSummary.FirstOrDefault(s => s.ShowInGroupColumnFooter == pColumn);
                    return _Item == null ? "" : _Item.GetDisplayText(_Item.Compute(pEntry.GroupRows));
                default:
                    return "";
            }
        }

        internal string GetGroupText(RowEntry pEntry)
        {
            var _Column = GetGroupColumn();
            return _Column == null ? "" : _Column.Caption + ": " + GetDisplayText(_Column, pEntry.GroupValue);
        }

        /// <summary>The footer text of a column: its first summary over the shown rows.</summary>
        internal string GetFooterText(GridColumn pColumn)
        {
            if (pColumn.Summary.Count == 0) return "";
            var _Item = pColumn.Summary[0];
            return _Item.GetDisplayText(_Item.SummaryValue);
        }

        #endregion

        #region Export and print

        /// <summary>Writes what the view shows (caption, headers, rows with group lines, footer) to an .xls file.</summary>
        public void ExportToXls(string pFile, XlsExportOptionsEx pOptions)
        {
            var _Table = CreateTable();
            if (pOptions != null)
            {
                if (!string.IsNullOrEmpty(pOptions.SheetName)) _Table.SheetName = pOptions.SheetName;
                _Table.ShowGridLines = pOptions.ShowGridLines;
                _Table.ValuesAsText = pOptions.TextExportMode == TextExportMode.Text;
            }
            XlsWriter.Write(pFile, _Table);
        }

        /// <summary>Previews the same table as ExportToXls, one page wide, headers on every page.</summary>
        public void ShowPrintPreview()
        {
            new TablePrinter(CreateTable()).ShowPreview(GridControl == null ? null : GridControl.FindForm());
        }

        internal CellTable CreateTable()
        {
            var _Font = Appearance.Row.GetFont(GridControl == null ? Control.DefaultFont : GridControl.Font);
            var _Table = new CellTable { DefaultFont = _Font, SheetName = "Sheet1" };
            var _Columns = GetVisibleColumns();
            var _Header = new CellStyle { Font = new Font(Appearance.HeaderPanel.GetFont(_Font), FontStyle.Bold), BackColor = SystemColors.Control };
            _Header.SetAllBorders(CellLine.Thin, Color.Gray);
            var _Bold = new CellStyle { Font = new Font(_Font, FontStyle.Bold) };
            int _Row = 0;
            if (OptionsView.ShowViewCaption && !string.IsNullOrEmpty(ViewCaption) && _Columns.Count > 0)
            {
                _Table.Set(_Row, 0, ViewCaption, ViewCaption, new CellStyle { Font = _Header.Font, HAlign = StringAlignment.Center, Wrap = true });
                _Table.Merge(_Row, 0, 1, _Columns.Count);
                _Row++;
            }
            for (int c = 0; c < _Columns.Count; c++)
            {
                _Table.Set(_Row, c, _Columns[c].Caption, _Columns[c].Caption, _Header);
                _Table.SetColumnWidth(c, _Columns[c].MaxWidth > 0 ? Math.Min(_Columns[c].Width, _Columns[c].MaxWidth) : _Columns[c].Width);
            }
            _Row++;
            _Table.HeaderRows = _Row;

            var _Styles = _Columns.Select(c => new CellStyle { HAlign = c.AppearanceCell.TextOptions.GetHorizontal(StringAlignment.Near), NumberFormat = c.DisplayFormat.FormatType == FormatType.None ? null : c.DisplayFormat.FormatString }).ToList();
            foreach (var _Entry in Entries)
            {
                if (_Entry.Kind == RowKind.NewItem) continue;
                if (_Entry.Kind == RowKind.GroupHeader)
                {
                    _Table.Set(_Row, 0, GetGroupText(_Entry), null, _Bold);
                    if (_Columns.Count > 1) _Table.Merge(_Row, 0, 1, _Columns.Count);
                }
                else
                {
                    for (int c = 0; c < _Columns.Count; c++)
                    {
                        var _Value = _Entry.Kind == RowKind.Data && !(_Columns[c].ColumnEdit is RepositoryItemGridLookUpEdit)
                            ? GetValue((DataRowView)GetRow(_Entry.Handle), _Columns[c].FieldName) : null;
                        var _Text = GetCellText(_Entry, _Columns[c]);
                        _Table.Set(_Row, c, _Value ?? _Text, _Text, _Entry.Kind == RowKind.GroupFooter ? MakeBold(_Styles[c], _Bold.Font) : _Styles[c]);
                    }
                }
                _Row++;
            }
            if (OptionsView.ShowFooter)
            {
                for (int c = 0; c < _Columns.Count; c++)
                {
                    var _Summary = _Columns[c].Summary.Count > 0 ? _Columns[c].Summary[0] : null;
                    var _Text = GetFooterText(_Columns[c]);
                    var _Style = MakeBold(_Styles[c], _Bold.Font);
                    _Style.Top = new CellBorder { Line = CellLine.Thin, Color = Color.Black };
                    _Table.Set(_Row, c, _Summary == null || _Summary.SummaryType == DevExpress.Data.SummaryItemType.None ? (object)_Text : _Summary.SummaryValue, _Text, _Style);
                }
            }
            return _Table;
        }

        private static CellStyle MakeBold(CellStyle pStyle, Font pFont)
        {
            var _Style = pStyle.Clone();
            _Style.Font = pFont;
            return _Style;
        }

        #endregion

        #region Layout streams

        /// <summary>Writes the option bags (not the columns) as name=value lines.</summary>
        public void SaveLayoutToStream(Stream pStream)
        {
            // Writes only the option bags as name=value lines, which RestoreLayoutFromStream reads
            // back; DevExpress layouts also hold the columns, sorting and grouping.
            var _Writer = new StreamWriter(pStream);
            foreach (var _Bag in GetOptionBags())
                foreach (var _Property in _Bag.Value.GetType().GetProperties().Where(p => p.CanWrite))
                    _Writer.WriteLine(_Bag.Key + "." + _Property.Name + "=" + Convert.ToString(_Property.GetValue(_Bag.Value, null), CultureInfo.InvariantCulture));
            _Writer.Flush();
        }

        public void RestoreLayoutFromStream(Stream pStream)
        {
            var _Bags = GetOptionBags();
            var _Reader = new StreamReader(pStream);
            string _Line;
            while ((_Line = _Reader.ReadLine()) != null)
            {
                var _Parts = _Line.Split(new[] { '=' }, 2);
                var _Names = _Parts[0].Split('.');
                object _Bag;
                if (_Parts.Length < 2 || _Names.Length != 2 || !_Bags.TryGetValue(_Names[0], out _Bag)) continue;
                var _Property = _Bag.GetType().GetProperty(_Names[1]);
                if (_Property == null || !_Property.CanWrite) continue;
                var _Type = _Property.PropertyType;
                _Property.SetValue(_Bag, _Type.IsEnum ? Enum.Parse(_Type, _Parts[1]) : Convert.ChangeType(_Parts[1], _Type, CultureInfo.InvariantCulture), null);
            }
        }

        private Dictionary<string, object> GetOptionBags()
        {
            return new Dictionary<string, object>
            {
                { "OptionsBehavior", OptionsBehavior }, { "OptionsCustomization", OptionsCustomization }, { "OptionsMenu", OptionsMenu },
                { "OptionsNavigation", OptionsNavigation }, { "OptionsSelection", OptionsSelection }, { "OptionsView", OptionsView },
            };
        }

        #endregion
    }
}
