// Stand-in for DevExpress.XtraEditors.Repository and the lookup popup events (DevExpress
// WinForms editors, not served): the in-place editors a grid column can use. Numbers are edited
// as text in the grid cell; the grid lookup shows a popup list of its own view's rows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors
{
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }
    public enum PopupFilterMode { Default, StartsWith, Contains }
}

namespace DevExpress.XtraEditors.Controls
{
    public class CloseUpEventArgs : EventArgs
    {
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode pCloseMode) { CloseMode = pCloseMode; }
        /// <summary>Normal when the user picked a row.</summary>
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
    }

    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A number edited in the cell; the column's or editor's display format shows it.</summary>
    public class RepositoryItemSpinEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    /// <summary>An amount edited in the cell; it starts with one drop-down button.</summary>
    public class RepositoryItemCalcEdit : RepositoryItem
    {
        public RepositoryItemCalcEdit()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    /// <summary>The cell holds the ValueMember of a row of DataSource and shows its DisplayMember;
    /// typing opens a popup with the View's columns, filtered by the typed text.</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItem
    {
        private GridView _View = new GridView();

        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public string NullText { get; set; } = "";
        public bool ImmediatePopup { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; } = PopupFilterMode.Default;
        public Size PopupFormSize { get; set; } = new Size(400, 250);
        public TextEditStyles TextEditStyle { get; set; } = TextEditStyles.Standard;
        public GridView View { get { return _View; } set { _View = value ?? new GridView(); } }

        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        public event EventHandler EditValueChanged;

        internal void RaiseCloseUp() { CloseUp?.Invoke(this, new CloseUpEventArgs()); }
        internal void RaiseClosed(PopupCloseMode pMode) { Closed?.Invoke(this, new ClosedEventArgs(pMode)); }
        internal void RaiseEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        internal DataView SourceView
        {
            get { return DataSource as DataView ?? (DataSource as DataTable)?.DefaultView; }
        }

        private DataRowView FindRow(object pValue)
        {
            var _Source = SourceView;
            if (_Source == null || pValue == null || pValue == DBNull.Value || !_Source.Table.Columns.Contains(ValueMember)) return null;
            foreach (DataRowView _Row in _Source)
                if (ValuesEqual(_Row[ValueMember], pValue)) return _Row;
            return null;
        }

        private static bool ValuesEqual(object pA, object pB)
        {
            if (pA is IConvertible && pB is IConvertible && !(pA is string) && !(pB is string) && !(pA is DateTime))
                return Convert.ToDecimal(pA) == Convert.ToDecimal(pB);
            return Equals(pA, pB);
        }

        /// <summary>The display member of the row whose value member is pValue; NullText when none.</summary>
        internal string GetDisplayText(object pValue)
        {
            var _Row = FindRow(pValue);
            if (_Row == null || !_Row.Row.Table.Columns.Contains(DisplayMember)) return NullText;
            return Convert.ToString(_Row[DisplayMember], CultureInfo.CurrentCulture);
        }

        /// <summary>Typed text matches a display text exactly, or else the one row containing it.</summary>
        internal bool TryFindValue(string pText, out object pValue)
        {
            pValue = null;
            var _Text = (pText ?? "").Trim();
            var _Source = SourceView;
            if (_Source == null || !_Source.Table.Columns.Contains(DisplayMember)) return false;
            var _Rows = _Source.Cast<DataRowView>().ToList();
            var _Match = _Rows.FirstOrDefault(r => string.Equals(Convert.ToString(r[DisplayMember]).Trim(), _Text, StringComparison.CurrentCultureIgnoreCase));
            if (_Match == null && _Text.Length > 0)
            {
                var _Contains = FilterRows(_Text).ToList();
                if (_Contains.Count == 1) _Match = _Contains[0];
            }
            if (_Match == null) return false;
            pValue = _Match[ValueMember];
            return true;
        }

        /// <summary>The source rows whose texts in the popup's columns (or the display member) contain
        /// the text (Contains mode) or start with it.</summary>
        internal IEnumerable<DataRowView> FilterRows(string pText)
        {
            var _Source = SourceView;
            if (_Source == null) yield break;
            var _Fields = View.Columns.Where(c => c.Visible).Select(c => c.FieldName).Where(f => _Source.Table.Columns.Contains(f)).ToList();
            if (_Fields.Count == 0 && _Source.Table.Columns.Contains(DisplayMember)) _Fields.Add(DisplayMember);
            foreach (DataRowView _Row in _Source)
            {
                if (string.IsNullOrEmpty(pText)) { yield return _Row; continue; }
                foreach (var _Field in _Fields)
                {
                    var _Value = Convert.ToString(_Row[_Field], CultureInfo.CurrentCulture);
                    var _Index = _Value.IndexOf(pText, StringComparison.CurrentCultureIgnoreCase);
                    if (PopupFilterMode == PopupFilterMode.Contains ? _Index >= 0 : _Index == 0) { yield return _Row; break; }
                }
            }
        }
    }
}
