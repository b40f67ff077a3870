// Stand-in for DevExpress.XtraGrid.Views.Base (DevExpress WinForms grid, not served): the view
// that holds the bound rows, the row handles, the focused row and column, edit commits and the
// events rental's editors handle. Row handles are the indexes of the data rows in display order.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int pRowHandle, GridColumn pColumn)
        {
            RowHandle = pRowHandle;
            Column = pColumn;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int pRowHandle)
        {
            RowHandle = pRowHandle;
        }
        public int RowHandle { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _GridControl;

        public string Name { get; set; } = "";
        private string _ViewCaption = "";

        /// <summary>The text of the caption bar (shown while OptionsView.ShowViewCaption is on).</summary>
        public string ViewCaption { get { return _ViewCaption; } set { _ViewCaption = value; OnViewCaptionChanged(); } }
        internal virtual void OnViewCaptionChanged() { }

        public event KeyEventHandler KeyDown;
        public event EventHandler DoubleClick;

        public GridControl GridControl
        {
            get { return _GridControl; }
            set
            {
                if (_GridControl == value) return;
                _GridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        /// <summary>Moves the input focus to the view's grid; true when it has it.</summary>
        public virtual bool Focus()
        {
            if (_GridControl == null) return false;
            _GridControl.Focus();
            return _GridControl.ContainsFocus;
        }

        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }

        /// <summary>Called by the grid control when the view is shown in it or its data changes.</summary>
        internal abstract void Attach(GridControl pGridControl);
        internal abstract void SetDataSource(object pDataSource);

        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract class ColumnView : BaseView
    {
        /// <summary>What a line of the display is: a data row, a group header or footer, or the new-item row.</summary>
        internal enum RowKind { Data, GroupHeader, GroupFooter, NewItem }

        internal class RowEntry
        {
            public RowKind Kind;
            public int Handle = GridControl.InvalidRowHandle;
            public object GroupValue;
            public List<DataRowView> GroupRows;
        }

        private DataView _DataView;
        private List<DataRowView> _Rows = new List<DataRowView>();
        private int _FocusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn _FocusedColumn;
        private int _UpdateCount;
        private bool _DataDirty;
        private bool _RowModified;
        private GridColumn _SortColumn;
        private bool _SortDescending;

        internal List<RowEntry> Entries = new List<RowEntry>();

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event RowObjectEventHandler RowUpdated;

        internal DataTable DataTable { get { return _DataView == null ? null : _DataView.Table; } }
        internal IEnumerable<DataRowView> GetVisibleRowViews() { return _Rows; }

        #region Data binding

        internal override void SetDataSource(object pDataSource)
        {
            if (_DataView != null) _DataView.ListChanged -= DataView_ListChanged;
            _DataView = pDataSource as DataView;
            if (_DataView == null && pDataSource is DataTable) _DataView = ((DataTable)pDataSource).DefaultView;
            if (_DataView != null)
            {
                _DataView.ListChanged += DataView_ListChanged;
                // A view without columns shows every field of the table.
                if (Columns.Count == 0)
                {
                    foreach (DataColumn _DataColumn in _DataView.Table.Columns)
                        Columns.Add(new GridColumn { FieldName = _DataColumn.ColumnName, Caption = _DataColumn.ColumnName, Visible = true });
                }
            }
            _SortColumn = null;
            _FocusedRowHandle = GridControl.InvalidRowHandle;
            RefreshData();
        }

        private void DataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_UpdateCount > 0) _DataDirty = true;
            else RefreshData();
        }

        /// <summary>Rebuilds the rows from the bound view, keeping the focus on the same data row.</summary>
        public void RefreshData()
        {
            var _OldHandle = _FocusedRowHandle;
            var _FocusedRow = _OldHandle >= 0 && _OldHandle < _Rows.Count ? _Rows[_OldHandle].Row : null;

            // Groups are ordered by their sort-group field, then a header-click sort applies inside them;
            // otherwise the bound view's own order stays (the sorts are stable).
            IEnumerable<DataRowView> _Query = _DataView == null ? new List<DataRowView>() : _DataView.Cast<DataRowView>();
            var _GroupColumn = GetGroupColumn();
            if (_GroupColumn != null)
            {
                var _KeyField = string.IsNullOrEmpty(_GroupColumn.FieldNameSortGroup) ? _GroupColumn.FieldName : _GroupColumn.FieldNameSortGroup;
                _Query = _Query.OrderBy(r => GetValue(r, _KeyField), ValueComparer.Instance);
            }
            if (_SortColumn != null)
            {
                var _Ordered = _Query as IOrderedEnumerable<DataRowView>;
                Func<DataRowView, object> _Key = r => GetValue(r, _SortColumn.FieldName);
                _Query = _Ordered == null
                    ? (_SortDescending ? _Query.OrderByDescending(_Key, ValueComparer.Instance) : _Query.OrderBy(_Key, ValueComparer.Instance))
                    : (_SortDescending ? _Ordered.ThenByDescending(_Key, ValueComparer.Instance) : _Ordered.ThenBy(_Key, ValueComparer.Instance));
            }
            _Rows = _Query.ToList();
            BuildEntries(_GroupColumn);

            if (_FocusedRow != null)
            {
                var _Index = _Rows.FindIndex(r => r.Row == _FocusedRow);
                _FocusedRowHandle = _Index >= 0 ? _Index : _OldHandle;
            }
            _FocusedRowHandle = NormalizeHandle(_FocusedRowHandle);

            OnDataRefreshed();
            if (_OldHandle != _FocusedRowHandle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }

        private void BuildEntries(GridColumn pGroupColumn)
        {
            Entries = new List<RowEntry>();
            if (pGroupColumn == null)
            {
                for (int i = 0; i < _Rows.Count; i++) Entries.Add(new RowEntry { Kind = RowKind.Data, Handle = i });
            }
            else
            {
                int i = 0;
                while (i < _Rows.Count)
                {
                    var _Value = GetValue(_Rows[i], pGroupColumn.FieldName);
                    var _Group = new RowEntry { Kind = RowKind.GroupHeader, GroupValue = _Value, GroupRows = new List<DataRowView>() };
                    Entries.Add(_Group);
                    while (i < _Rows.Count && ValueComparer.Instance.Compare(GetValue(_Rows[i], pGroupColumn.FieldName), _Value) == 0)
                    {
                        _Group.GroupRows.Add(_Rows[i]);
                        Entries.Add(new RowEntry { Kind = RowKind.Data, Handle = i });
                        i++;
                    }
                    if (ShowGroupFooters) Entries.Add(new RowEntry { Kind = RowKind.GroupFooter, GroupValue = _Value, GroupRows = _Group.GroupRows });
                }
            }
            if (NewItemRowHandleIfShown != GridControl.InvalidRowHandle) Entries.Add(new RowEntry { Kind = RowKind.NewItem, Handle = GridControl.NewItemRowHandle });
        }

        internal static object GetValue(DataRowView pRow, string pField)
        {
            if (string.IsNullOrEmpty(pField) || !pRow.Row.Table.Columns.Contains(pField)) return null;
            var _Value = pRow[pField];
            return _Value == DBNull.Value ? null : _Value;
        }

        private class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object x, object y)
            {
                if (x == null) return y == null ? 0 : -1;
                if (y == null) return 1;
                if (x.GetType() != y.GetType() && x is IConvertible && y is IConvertible && !(x is string) && !(y is string))
                    return Convert.ToDecimal(x).CompareTo(Convert.ToDecimal(y));
                return x is IComparable ? ((IComparable)x).CompareTo(y) : string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
            }
        }

        internal GridColumn GetGroupColumn()
        {
            return Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).FirstOrDefault();
        }

        internal void GroupBy(GridColumn pColumn)
        {
            pColumn.GroupIndex = Columns.Count(c => c.GroupIndex >= 0 && c != pColumn);
            RefreshData();
        }

        internal void SortBy(GridColumn pColumn)
        {
            _SortDescending = _SortColumn == pColumn && !_SortDescending;
            _SortColumn = pColumn;
            RefreshData();
        }

        /// <summary>The view's new-item row handle while that row is shown, else InvalidRowHandle.</summary>
        internal virtual int NewItemRowHandleIfShown { get { return GridControl.InvalidRowHandle; } }
        internal virtual bool ShowGroupFooters { get { return false; } }
        internal virtual void OnDataRefreshed() { }
        internal virtual void OnColumnsChanged() { }
        internal virtual void OnColumnChanged(GridColumn pColumn, bool pLayout) { }

        #endregion

        #region Rows and focus

        public int RowCount { get { return _Rows.Count; } }

        public int FocusedRowHandle
        {
            get { return _FocusedRowHandle; }
            set
            {
                var _Handle = NormalizeHandle(value);
                if (_Handle == _FocusedRowHandle) return;
                if (_RowModified) UpdateCurrentRow();
                _FocusedRowHandle = _Handle;
                OnFocusedCellChanged();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
            }
        }

        public GridColumn FocusedColumn
        {
            get { return _FocusedColumn; }
            set
            {
                if (_FocusedColumn == value) return;
                _FocusedColumn = value;
                OnFocusedCellChanged();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs());
            }
        }

        internal virtual void OnFocusedCellChanged() { }

        /// <summary>A handle outside the rows goes to the nearest row (or the new-item row when there are none).</summary>
        private int NormalizeHandle(int pHandle)
        {
            if (pHandle == GridControl.NewItemRowHandle && NewItemRowHandleIfShown == GridControl.NewItemRowHandle) return pHandle;
            if (_Rows.Count == 0) return NewItemRowHandleIfShown;
            return Math.Max(0, Math.Min(pHandle, _Rows.Count - 1));
        }

        public bool IsValidRowHandle(int pRowHandle)
        {
            return (pRowHandle >= 0 && pRowHandle < _Rows.Count) || (pRowHandle == NewItemRowHandleIfShown && pRowHandle != GridControl.InvalidRowHandle);
        }

        public bool IsNewItemRow(int pRowHandle) { return pRowHandle == GridControl.NewItemRowHandle; }

        /// <summary>The DataRowView of a data row; null for other handles.</summary>
        public object GetRow(int pRowHandle)
        {
            return pRowHandle >= 0 && pRowHandle < _Rows.Count ? _Rows[pRowHandle] : null;
        }

        public DataRow GetDataRow(int pRowHandle)
        {
            var _Row = GetRow(pRowHandle) as DataRowView;
            return _Row == null ? null : _Row.Row;
        }

        public DataRow GetFocusedDataRow() { return GetDataRow(_FocusedRowHandle); }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = _Rows.Count - 1; }

        #endregion

        #region Editing

        /// <summary>Suspends the refresh on changes of the bound rows until EndDataUpdate.</summary>
        public void BeginDataUpdate() { _UpdateCount++; }

        public void EndDataUpdate()
        {
            if (_UpdateCount > 0) _UpdateCount--;
            if (_UpdateCount == 0)
            {
                _DataDirty = false;
                RefreshData();
            }
        }

        /// <summary>Commits the value of the open in-place editor into the row.</summary>
        public virtual void CloseEditor() { }

        /// <summary>Ends the edit of the focused row and raises RowUpdated when it was changed.</summary>
        public void UpdateCurrentRow()
        {
            CloseEditor();
            if (!_RowModified) return;
            _RowModified = false;
            var _Row = GetRow(_FocusedRowHandle) as DataRowView;
            if (_Row != null && _Row.IsEdit) _Row.EndEdit();
            RowUpdated?.Invoke(this, new RowObjectEventArgs(_FocusedRowHandle));
        }

        /// <summary>Writes an edited value into the row behind a display line. On the new-item row
        /// a row is added to the table first and focused.</summary>
        internal void SetRowCellValue(RowEntry pEntry, GridColumn pColumn, object pValue)
        {
            var _Value = pValue ?? DBNull.Value;
            var _Table = DataTable;
            if (_Table == null || !_Table.Columns.Contains(pColumn.FieldName)) return;

            int _Handle = pEntry.Handle;
            if (pEntry.Kind == RowKind.NewItem)
            {
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(_Handle, pColumn));
                var _NewRow = _Table.NewRow();
                _NewRow[pColumn.FieldName] = _Value;
                _Table.Rows.Add(_NewRow);
                var _Index = _Rows.FindIndex(r => r.Row == _NewRow);
                if (_Index < 0) return;
                FocusedRowHandle = _Index;
                _Handle = _Index;
            }
            else if (pEntry.Kind == RowKind.Data)
            {
                var _Row = _Rows[_Handle].Row;
                if (Equals(_Row[pColumn.FieldName], _Value)) return;
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(_Handle, pColumn));
                _Row[pColumn.FieldName] = _Value;
                _Handle = _Rows.FindIndex(r => r.Row == _Row);
            }
            else return;

            _RowModified = true;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(_Handle, pColumn));
        }

        #endregion
    }
}
