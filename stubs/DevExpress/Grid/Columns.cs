// Stand-in for DevExpress.XtraGrid.Columns (DevExpress WinForms grid, not served): the column
// of a GridView, its option bags and the column collection, as rental's grids use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        private readonly GridColumn _Column;
        private bool _AllowEdit = true;
        private bool _AllowFocus = true;

        internal OptionsColumn(GridColumn pColumn) { _Column = pColumn; }

        public bool AllowEdit { get { return _AllowEdit; } set { _AllowEdit = value; _Column.Changed(false); } }
        /// <summary>Checked at every focus move, so it can be switched per row (GLEdit).</summary>
        public bool AllowFocus { get { return _AllowFocus; } set { _AllowFocus = value; _Column.Changed(false); } }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumn
    {
        private string _FieldName = "";
        private bool _Visible;
        private int _VisibleIndex = -1;
        private int _Width = 75;
        private int _MaxWidth;
        private FixedStyle _Fixed = FixedStyle.None;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            Summary = new GridColumnSummaryItemCollection(this);
            AppearanceCell.Changed += (s, e) => Changed(true);
            AppearanceHeader.Changed += (s, e) => Changed(true);
        }

        internal ColumnView View { get; set; }
        /// <summary>Position of the column in the view's grouping; -1 when the rows are not grouped by it.</summary>
        internal int GroupIndex { get; set; } = -1;

        public string Name { get; set; } = "";
        private string _Caption = "";

        public string Caption { get { return _Caption; } set { _Caption = value ?? ""; Changed(true); } }
        public object Tag { get; set; }
        public string FieldName { get { return _FieldName; } set { _FieldName = value ?? ""; Changed(true); } }
        /// <summary>Groups are ordered by this field's value instead of the group value itself.</summary>
        public string FieldNameSortGroup { get; set; } = "";
        public UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public GridColumnSummaryItemCollection Summary { get; }

        public int Width { get { return _Width; } set { _Width = value; Changed(true); } }
        /// <summary>0 means no limit.</summary>
        public int MaxWidth { get { return _MaxWidth; } set { _MaxWidth = value; Changed(true); } }
        public FixedStyle Fixed { get { return _Fixed; } set { _Fixed = value; Changed(true); } }

        /// <summary>A column made visible without an index goes after the columns already shown.</summary>
        public bool Visible
        {
            get { return _Visible; }
            set
            {
                _Visible = value;
                if (!value) _VisibleIndex = -1;
                else if (_VisibleIndex < 0) _VisibleIndex = View == null ? 0 : View.Columns.Count(c => c != this && c.Visible);
                Changed(true);
            }
        }

        public int VisibleIndex
        {
            get { return _VisibleIndex; }
            set { _VisibleIndex = value < 0 ? -1 : value; _Visible = value >= 0; Changed(true); }
        }

        /// <summary>The position in the view's Columns; setting it moves the column there.</summary>
        public int AbsoluteIndex
        {
            get { return View == null ? -1 : View.Columns.IndexOf(this); }
            set { if (View != null) View.Columns.Move(this, value); }
        }

        /// <summary>The data type of the bound field, or object while the field is not bound.</summary>
        public Type ColumnType
        {
            get
            {
                var _Table = View == null ? null : View.DataTable;
                if (_Table != null && _Table.Columns.Contains(FieldName)) return _Table.Columns[FieldName].DataType;
                return typeof(object);
            }
        }

        /// <summary>The first summary of the column; one of type None is made when there is none.</summary>
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem(SummaryItemType.None, FieldName, ""));
                return Summary[0];
            }
        }

        /// <summary>Groups the view's rows by this column (one grouping level is shown).</summary>
        public void Group()
        {
            if (View != null) View.GroupBy(this);
        }

        internal void Changed(bool pLayout)
        {
            if (View != null) View.OnColumnChanged(this, pLayout);
        }

        public override string ToString() { return Caption; }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _List = new List<GridColumn>();
        private readonly ColumnView _View;

        internal GridColumnCollection(ColumnView pView) { _View = pView; }

        public int Count { get { return _List.Count; } }
        public GridColumn this[int pIndex] { get { return _List[pIndex]; } }
        /// <summary>Looks the column up by FieldName, then by Name; null when absent.</summary>
        public GridColumn this[string pFieldName] { get { return ColumnByFieldName(pFieldName) ?? _List.FirstOrDefault(c => c.Name == pFieldName); } }

        public GridColumn ColumnByFieldName(string pFieldName)
        {
            return _List.FirstOrDefault(c => string.Equals(c.FieldName, pFieldName, StringComparison.OrdinalIgnoreCase));
        }

        public GridColumn Add(GridColumn pColumn)
        {
            if (pColumn.View != null && pColumn.View != _View) pColumn.View.Columns.Remove(pColumn);
            if (!_List.Contains(pColumn)) _List.Add(pColumn);
            pColumn.View = _View;
            _View.OnColumnsChanged();
            return pColumn;
        }

        public void AddRange(GridColumn[] pColumns)
        {
            foreach (var _Column in pColumns) Add(_Column);
        }

        public void Remove(GridColumn pColumn)
        {
            if (_List.Remove(pColumn))
            {
                pColumn.View = null;
                _View.OnColumnsChanged();
            }
        }

        public void Clear()
        {
            foreach (var _Column in _List) _Column.View = null;
            _List.Clear();
            _View.OnColumnsChanged();
        }

        public int IndexOf(GridColumn pColumn) { return _List.IndexOf(pColumn); }

        internal void Move(GridColumn pColumn, int pIndex)
        {
            if (!_List.Remove(pColumn)) return;
            _List.Insert(Math.Max(0, Math.Min(pIndex, _List.Count)), pColumn);
            _View.OnColumnsChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() { return _List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _List.GetEnumerator(); }
    }
}
