// Stand-in for the popup of DevExpress's grid lookup editor (DevExpress WinForms, not served):
// a small window under the edited cell listing the lookup's rows in its own view's columns,
// filtered by the text typed in the cell. Enter or a double-click picks the focused row.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Views.Grid
{
    internal class LookUpPopup : Form
    {
        private readonly GridDataGridView _Owner;
        private readonly GridControl _List;

        public LookUpPopup(GridDataGridView pOwner, RepositoryItemGridLookUpEdit pItem)
        {
            _Owner = pOwner;
            Item = pItem;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Size = pItem.PopupFormSize;
            _List = new GridControl { Dock = DockStyle.Fill };
            _List.MainView = pItem.View;
            pItem.View.OptionsBehavior.Editable = false;
            pItem.View.DoubleClick += View_DoubleClick;
            Controls.Add(_List);
        }

        public RepositoryItemGridLookUpEdit Item { get; }

        protected override bool ShowWithoutActivation { get { return true; } }

        private void View_DoubleClick(object sender, EventArgs e)
        {
            if (Visible) _Owner.PickFromPopup();
        }

        /// <summary>Shows the rows that match pText under the cell bounds (grid coordinates).</summary>
        public void ShowFiltered(string pText, Rectangle pCellBounds)
        {
            var _Source = Item.SourceView;
            if (_Source == null) return;
            var _Table = _Source.Table.Clone();
            foreach (var _Row in Item.FilterRows(pText)) _Table.ImportRow(_Row.Row);
            _List.DataSource = _Table;
            Size = Item.PopupFormSize;
            Location = _Owner.PointToScreen(new Point(pCellBounds.Left, pCellBounds.Bottom));
            if (Visible) return;
            Show(_Owner.FindForm());
            // Typing goes on in the cell's editor while the list is open.
            _Owner.FindForm()?.Activate();
            _Owner.EditingControl?.Focus();
        }

        public void MoveFocus(int pDelta)
        {
            Item.View.FocusedRowHandle = Item.View.FocusedRowHandle + pDelta;
        }

        /// <summary>The value member of the focused row; null when the list is empty.</summary>
        public object GetFocusedValue()
        {
            var _Row = Item.View.GetFocusedDataRow();
            return _Row == null || !_Row.Table.Columns.Contains(Item.ValueMember) ? null : _Row[Item.ValueMember];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Item.View.DoubleClick -= View_DoubleClick;
            base.Dispose(disposing);
        }
    }
}
