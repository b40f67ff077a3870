// Stand-in for the on-screen part of the DevExpress WinForms grid (not served): the
// DataGridView inside a GridControl that shows the main GridView's lines, turns clicks, keys
// and in-place edits into the view's focus, events and row changes, and the footer strip.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    internal class GridDataGridView : DataGridView
    {
        private readonly GridControl _Owner;
        private int _EventDepth;
        private bool _SyncPending;
        private bool _RowsDirty;
        private bool _Syncing;
        private bool _SuppressCommit;
        /// <summary>The cell being edited (X column, Y row); its editor shows the plain value text.</summary>
        private Point _EditCell = new Point(-1, -1);
        private readonly HashSet<Control> _HookedEditors = new HashSet<Control>();
        internal LookUpPopup Popup;

        public GridDataGridView(GridControl pOwner)
        {
            _Owner = pOwner;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            MultiSelect = false;
            AutoGenerateColumns = false;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
        }

        private GridView View { get { return _Owner.MainView as GridView; } }

        private ColumnView.RowEntry EntryAt(int pRowIndex)
        {
            return pRowIndex >= 0 && pRowIndex < Rows.Count ? Rows[pRowIndex].Tag as ColumnView.RowEntry : null;
        }

        private GridColumn ColumnAt(int pColumnIndex)
        {
            return pColumnIndex >= 0 && pColumnIndex < Columns.Count ? Columns[pColumnIndex].Tag as GridColumn : null;
        }

        #region Building from the view

        /// <summary>One grid column per visible view column, with width, alignment and freezing.</summary>
        internal void BuildColumns()
        {
            var _View = View;
            if (_View == null) return;
            CommitEditor();
            _Syncing = true;
            Rows.Clear();
            Columns.Clear();
            foreach (var _Column in _View.GetVisibleColumns())
            {
                var _GridColumn = new DataGridViewTextBoxColumn
                {
                    Tag = _Column,
                    HeaderText = _Column.Caption,
                    Width = Math.Max(5, _Column.MaxWidth > 0 ? Math.Min(_Column.Width, _Column.MaxWidth) : _Column.Width),
                    SortMode = DataGridViewColumnSortMode.Programmatic,
                    ValueType = typeof(object),
                };
                // With ColumnAutoWidth the columns share the width in proportion to their widths.
                _GridColumn.FillWeight = Math.Max(1, _GridColumn.Width);
                if (_Column.OptionsColumn.FixedWidth) _GridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                _GridColumn.DefaultCellStyle.Alignment = ToAlignment(_Column.AppearanceCell);
                _GridColumn.HeaderCell.Style.Alignment = ToAlignment(_Column.AppearanceHeader);
                var _BackColor = _Column.AppearanceCell.GetBackColor(Color.Empty);
                if (!_BackColor.IsEmpty) _GridColumn.DefaultCellStyle.BackColor = _BackColor;
                Columns.Add(_GridColumn);
            }
            for (int i = 0; i < Columns.Count; i++)
                if (ColumnAt(i).Fixed == FixedStyle.Left) Columns[i].Frozen = true;
            _Syncing = false;
            _RowsDirty = true;
            ApplyColumnStates();
        }

        private static DataGridViewContentAlignment ToAlignment(AppearanceObject pAppearance)
        {
            switch (pAppearance.TextOptions.HAlignment)
            {
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>Edit and focus rules, fonts and the option-driven look.</summary>
        internal void ApplyColumnStates()
        {
            var _View = View;
            if (_View == null) return;
            // Only what differs is set: this also runs inside the grid's own event handlers.
            var _Editable = _View.OptionsBehavior.Editable;
            if (ReadOnly == _Editable) ReadOnly = !_Editable;
            var _Selection = _Editable ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            if (SelectionMode != _Selection) SelectionMode = _Selection;
            foreach (DataGridViewColumn _GridColumn in Columns)
            {
                var _Column = (GridColumn)_GridColumn.Tag;
                var _ReadOnly = !_Editable || !_Column.OptionsColumn.AllowEdit || !_Column.OptionsColumn.AllowFocus;
                if (_GridColumn.ReadOnly != _ReadOnly) _GridColumn.ReadOnly = _ReadOnly;
            }
            if (RowHeadersVisible != _View.OptionsView.ShowIndicator) RowHeadersVisible = _View.OptionsView.ShowIndicator;
            var _AutoSize = _View.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (AutoSizeColumnsMode != _AutoSize) AutoSizeColumnsMode = _AutoSize;
            DefaultCellStyle.Font = _View.Appearance.Row.GetFont(_Owner.Font);
            ColumnHeadersDefaultCellStyle.Font = _View.Appearance.HeaderPanel.GetFont(_Owner.Font);
            // The header panel fits its font, whatever the font: Mono does not grow the header row
            // for it, and draws no header text taller than the row.
            var _HeaderHeight = ColumnHeadersDefaultCellStyle.Font.Height + 9;
            if (ColumnHeadersHeight != _HeaderHeight) ColumnHeadersHeight = _HeaderHeight;
            RowTemplate.Height = _View.RowHeightSetting > 0 ? _View.RowHeightSetting : DefaultCellStyle.Font.Height + 9;

            var _Caption = _Owner.CaptionLabel;
            _Caption.Visible = _View.OptionsView.ShowViewCaption;
            _Caption.Text = _View.ViewCaption;
            _Caption.Font = _View.Appearance.ViewCaption.GetFont(_Owner.Font);
            _Caption.Height = TextRenderer.MeasureText(string.IsNullOrEmpty(_View.ViewCaption) ? " " : _View.ViewCaption, _Caption.Font).Height + 8;
            _Owner.Footer.Visible = _View.OptionsView.ShowFooter;
            _Owner.Footer.Font = _View.Appearance.FooterPanel.GetFont(DefaultCellStyle.Font);
            _Owner.Footer.Height = _Owner.Footer.Font.Height + 10;
            _Owner.Footer.Invalidate();
        }

        /// <summary>Brings the rows (when pRows) and the current cell in line with the view; inside
        /// a grid event handler this waits until the handler has returned.</summary>
        internal void RequestSync(bool pRows)
        {
            _RowsDirty |= pRows;
            if (_EventDepth > 0 && IsHandleCreated)
            {
                if (_SyncPending) return;
                _SyncPending = true;
                BeginInvoke(new Action(SyncNow));
            }
            else SyncNow();
        }

        /// <summary>Redraws from the view once the current message is done (for bursts of changes).</summary>
        internal void RequestSyncLater()
        {
            _RowsDirty = true;
            if (!IsHandleCreated || _SyncPending) return;
            _SyncPending = true;
            BeginInvoke(new Action(SyncNow));
        }

        private void SyncNow()
        {
            _SyncPending = false;
            var _View = View;
            if (_View == null || _Syncing) return;
            _Syncing = true;
            try
            {
                if (_RowsDirty)
                {
                    _RowsDirty = false;
                    if (IsCurrentCellInEditMode) CancelEdit();
                    ApplyColumnStates();
                    Rows.Clear();
                    var _NewRows = new List<DataGridViewRow>();
                    foreach (var _Entry in _View.Entries)
                    {
                        var _Row = new DataGridViewRow { Tag = _Entry };
                        _Row.CreateCells(this);
                        _Row.Height = RowTemplate.Height;
                        if (_Entry.Kind == ColumnView.RowKind.GroupHeader || _Entry.Kind == ColumnView.RowKind.GroupFooter)
                        {
                            _Row.ReadOnly = true;
                            _Row.DefaultCellStyle.BackColor = SystemColors.Control;
                            _Row.DefaultCellStyle.Font = _View.Appearance.GroupRow.GetFont(DefaultCellStyle.Font);
                        }
                        _NewRows.Add(_Row);
                    }
                    if (Columns.Count > 0) Rows.AddRange(_NewRows.ToArray());
                    _Owner.Footer.Invalidate();
                }
                SyncCurrentCell(_View);
            }
            finally { _Syncing = false; }
        }

        private void SyncCurrentCell(GridView pView)
        {
            if (Rows.Count == 0 || Columns.Count == 0) return;
            var _RowIndex = pView.Entries.FindIndex(e => (e.Kind == ColumnView.RowKind.Data || e.Kind == ColumnView.RowKind.NewItem) && e.Handle == pView.FocusedRowHandle);
            if (_RowIndex < 0 || _RowIndex >= Rows.Count) return;
            var _ColumnIndex = -1;
            for (int i = 0; i < Columns.Count; i++)
                if (ColumnAt(i) == pView.FocusedColumn) _ColumnIndex = i;
            // Without a focused column the first one that takes focus is current.
            if (_ColumnIndex < 0 || (pView.OptionsBehavior.Editable && !ColumnAt(_ColumnIndex).OptionsColumn.AllowFocus))
                _ColumnIndex = FindFocusable(_RowIndex, -1, true) ?? 0;
            if (CurrentCell == null || CurrentCell.RowIndex != _RowIndex || CurrentCell.ColumnIndex != _ColumnIndex) CurrentCell = this[_ColumnIndex, _RowIndex];
            // The focused row is scrolled into view.
            var _Shown = Math.Max(1, DisplayedRowCount(false));
            if (FirstDisplayedScrollingRowIndex >= 0 && (_RowIndex < FirstDisplayedScrollingRowIndex || _RowIndex >= FirstDisplayedScrollingRowIndex + _Shown))
                FirstDisplayedScrollingRowIndex = Math.Max(0, _RowIndex - _Shown + 1);
        }

        #endregion

        #region Cell values

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var _View = View;
            var _Entry = EntryAt(e.RowIndex);
            var _Column = ColumnAt(e.ColumnIndex);
            if (_View != null && _Entry != null && _Column != null && !(e.RowIndex == _EditCell.Y && e.ColumnIndex == _EditCell.X))
            {
                e.Value = _View.GetCellText(_Entry, _Column);
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            var _Entry = EntryAt(e.RowIndex);
            if (_Entry == null || _Entry.Kind != ColumnView.RowKind.GroupHeader || e.ColumnIndex < 0) return;
            // The group caption runs across the whole row, so each cell paints its part of it.
            e.PaintBackground(e.ClipBounds, false);
            var _RowBounds = GetRowDisplayRectangle(e.RowIndex, false);
            var _Font = e.CellStyle.Font ?? DefaultCellStyle.Font;
            e.Graphics.SetClip(e.CellBounds);
            TextRenderer.DrawText(e.Graphics, View.GetGroupText(_Entry), _Font, new Rectangle(_RowBounds.X + 4, _RowBounds.Y, _RowBounds.Width, _RowBounds.Height), e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            e.Graphics.ResetClip();
            e.Handled = true;
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            _EventDepth++;
            try
            {
                var _Entry = EntryAt(e.RowIndex);
                var _Column = ColumnAt(e.ColumnIndex);
                if (_Entry == null || _Column == null || (_Entry.Kind != ColumnView.RowKind.Data && _Entry.Kind != ColumnView.RowKind.NewItem)
                    || !_Column.OptionsColumn.AllowEdit || !_Column.OptionsColumn.AllowFocus || !View.OptionsBehavior.Editable)
                {
                    e.Cancel = true;
                    return;
                }
                // The editor starts from the stored value as plain text (a lookup from its display
                // text); the text is turned back into a value when the edit ends.
                var _Value = _Entry.Kind == ColumnView.RowKind.Data ? ColumnView.GetValue((DataRowView)View.GetRow(_Entry.Handle), _Column.FieldName) : null;
                this[e.ColumnIndex, e.RowIndex].Value = _Column.ColumnEdit is RepositoryItemGridLookUpEdit ? View.GetDisplayText(_Column, _Value).Trim()
                    : _Value is IFormattable ? ((IFormattable)_Value).ToString(null, CultureInfo.CurrentCulture) : Convert.ToString(_Value, CultureInfo.CurrentCulture);
                base.OnCellBeginEdit(e);
                if (!e.Cancel) _EditCell = new Point(e.ColumnIndex, e.RowIndex);
            }
            finally { _EventDepth--; }
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            if (CurrentCell != null) e.Control.Text = Convert.ToString(CurrentCell.Value);
            if (_HookedEditors.Add(e.Control))
            {
                e.Control.KeyDown += (s, k) => _Owner.RaiseEditorKeyDown(k);
                e.Control.TextChanged += Editor_TextChanged;
            }
        }

        private void Editor_TextChanged(object sender, EventArgs e)
        {
            if (!IsCurrentCellInEditMode || _Syncing) return;
            var _Lookup = ColumnAt(CurrentCell.ColumnIndex)?.ColumnEdit as RepositoryItemGridLookUpEdit;
            if (_Lookup == null || !_Lookup.ImmediatePopup) return;
            var _Text = ((Control)sender).Text;
            if (Popup != null && Popup.Item != _Lookup) Popup.Dispose();
            if (Popup == null || Popup.IsDisposed) Popup = new LookUpPopup(this, _Lookup);
            Popup.ShowFiltered(_Text, GetCellDisplayRectangle(CurrentCell.ColumnIndex, CurrentCell.RowIndex, false));
        }

        /// <summary>Typed text becomes a value of the field's type; a lookup matches it against its
        /// display texts. Text that does not convert keeps the old value.</summary>
        private static object ParseValue(string pText, GridColumn pColumn, Type pType, object pOld)
        {
            var _Lookup = pColumn.ColumnEdit as RepositoryItemGridLookUpEdit;
            if (_Lookup != null)
            {
                object _Found;
                return _Lookup.TryFindValue(pText, out _Found) ? _Found : pOld;
            }
            var _Text = (pText ?? "").Trim();
            if (_Text.Length == 0) return pType == typeof(string) && pOld != null ? "" : null;
            try
            {
                if (pType == typeof(string)) return pText;
                if (pType == typeof(DateTime)) return DateTime.Parse(_Text, CultureInfo.CurrentCulture);
                if (pType == typeof(bool)) return bool.Parse(_Text);
                if (pType.IsPrimitive || pType == typeof(decimal))
                    return Convert.ChangeType(decimal.Parse(_Text, NumberStyles.Any, CultureInfo.CurrentCulture), pType, CultureInfo.CurrentCulture);
                return Convert.ChangeType(_Text, pType, CultureInfo.CurrentCulture);
            }
            catch (FormatException) { return pOld; }
            catch (OverflowException) { return pOld; }
        }

        protected override void OnDataError(bool pDisplayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            _EventDepth++;
            try
            {
                base.OnCellEndEdit(e);
                _EditCell = new Point(-1, -1);
                ClosePopup(DevExpress.XtraEditors.PopupCloseMode.Immediate);
                var _Entry = EntryAt(e.RowIndex);
                var _Column = ColumnAt(e.ColumnIndex);
                if (_SuppressCommit || _Entry == null || _Column == null) return;
                var _Table = View.DataTable;
                if (_Table == null || !_Table.Columns.Contains(_Column.FieldName)) return;
                var _Old = _Entry.Kind == ColumnView.RowKind.Data ? ColumnView.GetValue((DataRowView)View.GetRow(_Entry.Handle), _Column.FieldName) : null;
                var _Value = ParseValue(Convert.ToString(this[e.ColumnIndex, e.RowIndex].Value), _Column, _Table.Columns[_Column.FieldName].DataType, _Old);
                if (_Value == null && _Entry.Kind == ColumnView.RowKind.NewItem) return;
                _RowsDirty = true;
                View.SetRowCellValue(_Entry, _Column, _Value);
                RequestSync(true);
            }
            finally { _EventDepth--; }
        }

        /// <summary>Ends an open edit and writes its value into the row before returning.</summary>
        internal void CommitEditor()
        {
            if (!IsCurrentCellInEditMode || _EditCell.X < 0) return;
            EndEdit();
            if (_SyncPending && _EventDepth == 0) SyncNow();
        }

        internal void ClosePopup(DevExpress.XtraEditors.PopupCloseMode pMode)
        {
            if (Popup == null || !Popup.Visible) return;
            Popup.Hide();
            Popup.Item.RaiseClosed(pMode);
        }

        /// <summary>A row picked in the lookup popup becomes the cell's value.</summary>
        internal void PickFromPopup()
        {
            var _Popup = Popup;
            var _Value = _Popup.GetFocusedValue();
            var _Entry = EntryAt(CurrentCell.RowIndex);
            var _Column = ColumnAt(CurrentCell.ColumnIndex);
            _Popup.Hide();
            _Popup.Item.RaiseCloseUp();
            _SuppressCommit = true;
            try { CancelEdit(); EndEdit(); }
            finally { _SuppressCommit = false; }
            if (_Value != null && _Entry != null && _Column != null)
            {
                _RowsDirty = true;
                View.SetRowCellValue(_Entry, _Column, _Value);
                _Popup.Item.RaiseEditValueChanged();
                RequestSync(true);
            }
            _Popup.Item.RaiseClosed(DevExpress.XtraEditors.PopupCloseMode.Normal);
        }

        #endregion

        #region Focus, keys and clicks

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            var _View = View;
            if (_Syncing || _SyncPending || _View == null || CurrentCell == null) return;
            var _Entry = EntryAt(CurrentCell.RowIndex);
            var _Column = ColumnAt(CurrentCell.ColumnIndex);
            if (_Entry == null || (_Entry.Kind != ColumnView.RowKind.Data && _Entry.Kind != ColumnView.RowKind.NewItem)) return;
            _EventDepth++;
            try
            {
                _View.FocusedRowHandle = _Entry.Handle;
                // A column that takes no focus passes it on to the next one that does.
                if (_View.OptionsBehavior.Editable && _Column != null && !_Column.OptionsColumn.AllowFocus)
                {
                    var _Next = FindFocusable(CurrentCell.RowIndex, CurrentCell.ColumnIndex, true) ?? FindFocusable(CurrentCell.RowIndex, CurrentCell.ColumnIndex, false);
                    if (_Next != null) _Column = ColumnAt(_Next.Value);
                }
                _View.FocusedColumn = _Column;
                if (_View.FocusedColumn != ColumnAt(CurrentCell.ColumnIndex)) RequestSync(false);
            }
            finally { _EventDepth--; }
        }

        private int? FindFocusable(int pRowIndex, int pColumnIndex, bool pForward)
        {
            for (int i = pForward ? pColumnIndex + 1 : pColumnIndex - 1; i >= 0 && i < Columns.Count; i += pForward ? 1 : -1)
                if (ColumnAt(i).OptionsColumn.AllowFocus) return i;
            return null;
        }

        /// <summary>Enter in an editable view with EnterMoveNextColumn goes to the next focusable
        /// cell, then to the next line; otherwise it reaches the view's KeyDown.</summary>
        protected override bool ProcessCmdKey(ref Message pMessage, Keys pKeyData)
        {
            var _View = View;
            var _KeyCode = pKeyData & Keys.KeyCode;
            if (_View != null && Popup != null && Popup.Visible && IsCurrentCellInEditMode)
            {
                if (_KeyCode == Keys.Down || _KeyCode == Keys.Up) { Popup.MoveFocus(_KeyCode == Keys.Down ? 1 : -1); return true; }
                if (_KeyCode == Keys.Enter) { PickFromPopup(); return true; }
                if (_KeyCode == Keys.Escape) { ClosePopup(DevExpress.XtraEditors.PopupCloseMode.Cancel); return true; }
            }
            if (_View != null && pKeyData == Keys.Enter)
            {
                if (IsCurrentCellInEditMode) CommitEditor();
                else
                {
                    var _Args = new KeyEventArgs(pKeyData);
                    _View.RaiseKeyDown(_Args);
                    if (_Args.Handled || IsDisposed) return true;
                }
                if (_View.OptionsBehavior.Editable && _View.OptionsNavigation.EnterMoveNextColumn) MoveNextCell();
                return true;
            }
            return base.ProcessCmdKey(ref pMessage, pKeyData);
        }

        private void MoveNextCell()
        {
            if (CurrentCell == null) return;
            var _RowIndex = CurrentCell.RowIndex;
            var _Next = FindFocusable(_RowIndex, CurrentCell.ColumnIndex, true);
            while (_Next == null && ++_RowIndex < Rows.Count)
            {
                var _Entry = EntryAt(_RowIndex);
                if (_Entry.Kind == ColumnView.RowKind.Data || _Entry.Kind == ColumnView.RowKind.NewItem) _Next = FindFocusable(_RowIndex, -1, true);
            }
            if (_Next != null) CurrentCell = this[_Next.Value, _RowIndex];
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            View?.RaiseKeyDown(e);
            if (!e.Handled && !IsDisposed) base.OnKeyDown(e);
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            var _View = View;
            var _Entry = EntryAt(e.RowIndex);
            if (_View == null || _Entry == null || e.ColumnIndex < 0) return;
            if (_Entry.Kind == ColumnView.RowKind.Data)
                _View.RaiseRowCellClick(new RowCellClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, 0), ColumnAt(e.ColumnIndex)));
        }

        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDoubleClick(e);
            if (EntryAt(e.RowIndex) != null && e.ColumnIndex >= 0) View?.RaiseDoubleClick();
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            var _View = View;
            var _Column = ColumnAt(e.ColumnIndex);
            if (_View == null || _Column == null || !_View.OptionsCustomization.AllowSort || _Column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            _View.SortBy(_Column);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            _Owner.Footer.Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            _Owner.Footer.Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RequestSync(true);
        }

        #endregion
    }

    /// <summary>The footer strip under the grid: each column's summary text under the column.</summary>
    internal class GridFooter : Control
    {
        private readonly GridControl _Owner;

        public GridFooter(GridControl pOwner)
        {
            _Owner = pOwner;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var _View = _Owner.MainView as GridView;
            var _Grid = _Owner.Grid;
            e.Graphics.Clear(SystemColors.Control);
            if (_View == null) return;
            foreach (DataGridViewColumn _GridColumn in _Grid.Columns)
            {
                var _Rect = _Grid.GetColumnDisplayRectangle(_GridColumn.Index, false);
                if (_Rect.Width <= 0) continue;
                var _Column = (GridColumn)_GridColumn.Tag;
                var _Bounds = new Rectangle(_Rect.X, 2, _Rect.Width, Height - 4);
                var _Args = new FooterCellCustomDrawEventArgs(e.Graphics, _Bounds, _Column, _View.GetFooterText(_Column));
                _View.RaiseCustomDrawFooterCell(_Args);
                if (_Args.Handled) continue;
                var _Flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
                if (_GridColumn.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) _Flags |= TextFormatFlags.Right;
                else if (_GridColumn.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter) _Flags |= TextFormatFlags.HorizontalCenter;
                TextRenderer.DrawText(e.Graphics, _Args.Info.DisplayText, Font, _Bounds, ForeColor, _Flags);
            }
        }
    }
}
