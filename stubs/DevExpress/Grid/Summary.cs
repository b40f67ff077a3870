// Stand-in for the summary items of DevExpress.XtraGrid (DevExpress WinForms grid, not served):
// column footer summaries and group summaries, computed from the rows the view shows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public GridSummaryItem() { }

        public GridSummaryItem(SummaryItemType pSummaryType, string pFieldName, string pDisplayFormat)
        {
            SummaryType = pSummaryType;
            FieldName = pFieldName ?? "";
            DisplayFormat = pDisplayFormat ?? "";
        }

        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; } = "";
        /// <summary>A composite format such as "{0:n2}"; text without a placeholder is shown as it is.</summary>
        public string DisplayFormat { get; set; } = "";

        /// <summary>The summary over the given rows (Sum and Count; null for None).</summary>
        internal object Compute(IEnumerable<DataRowView> pRows)
        {
            switch (SummaryType)
            {
                case SummaryItemType.Sum:
                    decimal _Sum = 0;
                    foreach (var _Row in pRows)
                    {
                        if (!_Row.Row.Table.Columns.Contains(FieldName)) return null;
                        var _Value = _Row[FieldName];
                        if (_Value != null && _Value != DBNull.Value) _Sum += Convert.ToDecimal(_Value);
                    }
                    return _Sum;
                case SummaryItemType.Count:
                    return pRows.Count();
                default:
                    return null;
            }
        }

        internal string GetDisplayText(object pValue)
        {
            if (SummaryType == SummaryItemType.None) return "";
            if (string.IsNullOrEmpty(DisplayFormat)) return Convert.ToString(pValue);
            return string.Format(DisplayFormat, pValue);
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType pSummaryType, string pFieldName, string pDisplayFormat)
            : base(pSummaryType, pFieldName, pDisplayFormat) { }

        internal GridColumn Column { get; set; }

        /// <summary>The footer value over the rows the view shows now (its filter applied); it is
        /// computed on each read, so it is right while the grid is hidden.</summary>
        public object SummaryValue
        {
            get
            {
                var _View = Column == null ? null : Column.View;
                return _View == null ? null : Compute(_View.GetVisibleRowViews());
            }
        }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType pSummaryType, string pFieldName, GridColumn pShowInColumn, string pDisplayFormat)
            : base(pSummaryType, pFieldName, pDisplayFormat) { ShowInGroupColumnFooter = pShowInColumn; }

        /// <summary>The column under which the group footer shows the value.</summary>
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridColumnSummaryItemCollection : List<GridColumnSummaryItem>
    {
        private readonly GridColumn _Column;

        internal GridColumnSummaryItemCollection(GridColumn pColumn) { _Column = pColumn; }

        public new void Add(GridColumnSummaryItem pItem)
        {
            pItem.Column = _Column;
            base.Add(pItem);
            _Column.Changed(false);
        }

        public GridColumnSummaryItem Add(SummaryItemType pSummaryType, string pFieldName, string pDisplayFormat)
        {
            var _Item = new GridColumnSummaryItem(pSummaryType, pFieldName, pDisplayFormat);
            Add(_Item);
            return _Item;
        }

        public void AddRange(GridSummaryItem[] pItems)
        {
            foreach (var _Item in pItems.OfType<GridColumnSummaryItem>()) Add(_Item);
        }
    }

    public class GridGroupSummaryItemCollection : List<GridGroupSummaryItem>
    {
        private readonly Views.Grid.GridView _View;

        internal GridGroupSummaryItemCollection(Views.Grid.GridView pView) { _View = pView; }

        public GridGroupSummaryItem Add(SummaryItemType pSummaryType, string pFieldName, GridColumn pShowInColumn, string pDisplayFormat)
        {
            var _Item = new GridGroupSummaryItem(pSummaryType, pFieldName, pShowInColumn, pDisplayFormat);
            Add(_Item);
            _View.RefreshData();
            return _Item;
        }
    }
}
