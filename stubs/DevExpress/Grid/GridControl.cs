// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress WinForms grid, not served): a plain
// WinForms control that shows its main view through a DataGridView, with a caption bar above
// and a footer strip below.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : List<BaseView> { }

    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        private BaseView _MainView;
        private object _DataSource;

        internal readonly GridDataGridView Grid;
        internal readonly Label CaptionLabel;
        internal readonly GridFooter Footer;

        public GridControl()
        {
            SetStyle(ControlStyles.Selectable, true);
            Grid = new GridDataGridView(this) { Dock = DockStyle.Fill };
            Footer = new GridFooter(this) { Dock = DockStyle.Bottom, Visible = false };
            CaptionLabel = new Label { Dock = DockStyle.Top, Visible = false, AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(Grid);
            Controls.Add(Footer);
            Controls.Add(CaptionLabel);
            Size = new Size(400, 200);
        }

        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BaseView FocusedView { get; set; }

        /// <summary>Key presses in an open in-place editor.</summary>
        public event KeyEventHandler EditorKeyDown;
        internal void RaiseEditorKeyDown(KeyEventArgs e) { EditorKeyDown?.Invoke(this, e); }

        public BaseView MainView
        {
            get { return _MainView; }
            set
            {
                if (_MainView == value) return;
                _MainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                FocusedView = value;
                value.GridControl = this;
                value.Attach(this);
                if (_DataSource != null) value.SetDataSource(_DataSource);
            }
        }

        /// <summary>A DataView or DataTable; read back as the same object.</summary>
        public object DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                if (_MainView != null) _MainView.SetDataSource(value);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Grid.Focus();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            (_MainView as GridView)?.RefreshLayout();
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub; in DevExpress they hold back layout and
        /// data updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
