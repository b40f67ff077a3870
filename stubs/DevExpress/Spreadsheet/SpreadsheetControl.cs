// Stand-in for DevExpress.XtraSpreadsheet.SpreadsheetControl (DevExpress 14.2) as rental's GridReport
// uses it: a read-only control that shows the active worksheet (cells, merged titles, fonts,
// alignment, borders), saves it as .xls and is printed through PrintableComponentLink. The
// capability switches of Options are stored only; the control offers no editing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Internal;
using DevExpress.Spreadsheet;

namespace DevExpress.XtraSpreadsheet
{
    public class SpreadsheetControl : Control, IPrintableTable
    {
        int _UpdateCount;
        bool _Pending;
        CellTable _View;

        public SpreadsheetControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Options = new SpreadsheetControlOptions();
            Document = new Workbook();
            Document.Changed += delegate
            {
                // Rebuilt once after a burst of changes, or at EndUpdate.
                _View = null;
                if (_UpdateCount == 0 && !_Pending && IsHandleCreated)
                {
                    _Pending = true;
                    BeginInvoke(new Action(RefreshView));
                }
            };
            _Scroll = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
            _Canvas = new Canvas(this);
            _Scroll.Controls.Add(_Canvas);
            Controls.Add(_Scroll);
        }

        public Workbook Document { get; private set; }
        public Worksheet ActiveWorksheet { get { return Document.Worksheet; } }
        public SpreadsheetControlOptions Options { get; private set; }
        public bool ReadOnly { get; set; }

        public void BeginUpdate()
        {
            _UpdateCount++;
        }

        public void EndUpdate()
        {
            if (_UpdateCount > 0 && --_UpdateCount == 0) RefreshView();
        }

        /// <summary>Writes the active worksheet to pFile as a BIFF8 .xls workbook.</summary>
        public void SaveDocument(string pFile, DocumentFormat pFormat)
        {
            // pFormat is ignored, and only the active worksheet is written, unlike DevExpress,
            // which saves the whole workbook in the format asked for.
            CellTable _Table = SheetTable.Build(ActiveWorksheet, true);
            XlsWriter.Write(pFile, _Table);
        }

        CellTable IPrintableTable.GetPrintTable()
        {
            return SheetTable.Build(ActiveWorksheet, ActiveWorksheet.PrintOptions.PrintGridlines);
        }

        #region View

        readonly Panel _Scroll;
        readonly Canvas _Canvas;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RefreshView();
        }

        void RefreshView()
        {
            _Pending = false;
            if (IsDisposed) return;
            if (_View == null) _View = SheetTable.Build(ActiveWorksheet, true);
            _Canvas.Size = SheetPainter.GetSize(_View);
            _Canvas.Invalidate();
        }

        class Canvas : Control
        {
            readonly SpreadsheetControl _Owner;

            public Canvas(SpreadsheetControl pOwner)
            {
                _Owner = pOwner;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
                BackColor = Color.White;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (_Owner._View == null) _Owner.RefreshView();
                SheetPainter.Paint(e.Graphics, _Owner._View);
            }
        }

        #endregion
    }

    #region Options

    public class SpreadsheetControlOptions
    {
        public SpreadsheetBehaviorOptions Behavior { get; } = new SpreadsheetBehaviorOptions();
        public SpreadsheetDocumentCapabilitiesOptions DocumentCapabilities { get; } = new SpreadsheetDocumentCapabilitiesOptions();
        public SpreadsheetTabSelectorOptions TabSelector { get; } = new SpreadsheetTabSelectorOptions();
        public SpreadsheetViewOptions View { get; } = new SpreadsheetViewOptions();
        public SpreadsheetPrintOptions Print { get; } = new SpreadsheetPrintOptions();
    }

    public class SpreadsheetBehaviorOptions
    {
        public SpreadsheetColumnBehaviorOptions Column { get; } = new SpreadsheetColumnBehaviorOptions();
        public SpreadsheetRowBehaviorOptions Row { get; } = new SpreadsheetRowBehaviorOptions();
        public SpreadsheetGroupBehaviorOptions Group { get; } = new SpreadsheetGroupBehaviorOptions();
        public SpreadsheetProtectionBehaviorOptions Protection { get; } = new SpreadsheetProtectionBehaviorOptions();
        public SpreadsheetSelectionBehaviorOptions Selection { get; } = new SpreadsheetSelectionBehaviorOptions();
        public SpreadsheetWorksheetBehaviorOptions Worksheet { get; } = new SpreadsheetWorksheetBehaviorOptions();
        public DocumentCapability Copy { get; set; }
        public DocumentCapability CreateNew { get; set; }
        public DocumentCapability Cut { get; set; }
        public DocumentCapability Drag { get; set; }
        public DocumentCapability Drop { get; set; }
        public DocumentCapability FreezePanes { get; set; }
        public DocumentCapability OfficeScrolling { get; set; }
        public DocumentCapability Open { get; set; }
        public DocumentCapability Paste { get; set; }
        public DocumentCapability Print { get; set; }
        public DocumentCapability Save { get; set; }
        public DocumentCapability SaveAs { get; set; }
        public DocumentCapability ShowPopupMenu { get; set; }
        public DocumentCapability Zooming { get; set; }
    }

    public class SpreadsheetColumnBehaviorOptions
    {
        public DocumentCapability AutoFit { get; set; }
        public DocumentCapability Delete { get; set; }
        public DocumentCapability Hide { get; set; }
        public DocumentCapability Insert { get; set; }
        public DocumentCapability Resize { get; set; }
        public DocumentCapability Unhide { get; set; }
    }

    public class SpreadsheetRowBehaviorOptions : SpreadsheetColumnBehaviorOptions { }

    public class SpreadsheetGroupBehaviorOptions
    {
        public DocumentCapability ChangeSettings { get; set; }
        public DocumentCapability Collapse { get; set; }
        public DocumentCapability CollapseExpandOnProtectedSheet { get; set; }
        public DocumentCapability Expand { get; set; }
        public DocumentCapability Group { get; set; }
        public DocumentCapability Ungroup { get; set; }
    }

    public class SpreadsheetProtectionBehaviorOptions
    {
        public DocumentCapability AllowUsersToEditRange { get; set; }
        public DocumentCapability ProtectSheet { get; set; }
        public DocumentCapability ProtectWorkbook { get; set; }
        public DocumentCapability UnprotectSheet { get; set; }
        public DocumentCapability UnprotectWorkbook { get; set; }
    }

    public class SpreadsheetSelectionBehaviorOptions
    {
        public bool AllowExtendSelection { get; set; } = true;
        public bool AllowMultiSelection { get; set; } = true;
        public MoveActiveCellModeOnEnterPress MoveActiveCellMode { get; set; } = MoveActiveCellModeOnEnterPress.Down;
    }

    public class SpreadsheetWorksheetBehaviorOptions
    {
        public DocumentCapability Delete { get; set; }
        public DocumentCapability Hide { get; set; }
        public DocumentCapability Insert { get; set; }
        public DocumentCapability Rename { get; set; }
        public DocumentCapability TabColor { get; set; }
        public DocumentCapability Unhide { get; set; }
    }

    public class SpreadsheetDocumentCapabilitiesOptions
    {
        public DocumentCapability Charts { get; set; }
        public DocumentCapability Pictures { get; set; }
        public DocumentCapability Undo { get; set; }
    }

    public class SpreadsheetTabSelectorOptions
    {
        public SpreadsheetElementVisibility Visibility { get; set; }
    }

    public class SpreadsheetViewOptions
    {
        /// <summary>
        /// These switches are stored only: the view never draws column or row headers, which
        /// DevExpress shows while ShowColumnHeaders and ShowRowHeaders are true.
        /// </summary>
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowRowHeaders { get; set; } = true;
        public bool ShowPrintArea { get; set; } = true;
    }

    public class SpreadsheetPrintOptions
    {
        public bool ShowMarginsWarning { get; set; } = true;
    }

    #endregion
}
