// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI.XRPivotGrid and
// DevExpress.XtraReports.UI.PivotGrid): the pivot-grid report control holds its fields, appearances
// and event handlers as its callers set them; it prints nothing (InOutReport, its only report,
// is never shown, and Common.SetFooterGridLayout has no caller).
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid;

namespace DevExpress.XtraReports.UI
{
    public class XRPivotGrid : XRControl
    {
        public PivotGrid.XRPivotGridAppearances Appearance { get; } = new PivotGrid.XRPivotGridAppearances();
        public PivotGrid.XRPivotGridFieldCollection Fields { get; } = new PivotGrid.XRPivotGridFieldCollection();
        public PivotGrid.XRPivotGridOptionsPrint OptionsPrint { get; } = new PivotGrid.XRPivotGridOptionsPrint();

        /// <summary>
        /// Neither event is ever raised here, since this control prints nothing; DevExpress raises
        /// them while the grid is printed.
        /// </summary>
        public event EventHandler<PivotGrid.PivotFieldDisplayTextEventArgs> FieldValueDisplayText;
        public event EventHandler<PivotGrid.CustomExportCellEventArgs> PrintCell;

        /// <summary>The stand-in keeps no saved layout: the stream is left unread, and the caller adds the fields next.</summary>
        public void RestoreLayoutFromStream(Stream pStream)
        {
        }
    }
}

namespace DevExpress.XtraReports.UI.PivotGrid
{
    public class XRPivotGridAppearances
    {
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject TotalCell { get; } = new AppearanceObject();
        public AppearanceObject GrandTotalCell { get; } = new AppearanceObject();
        public AppearanceObject FieldHeader { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FieldValueTotal { get; } = new AppearanceObject();
        public AppearanceObject FieldValueGrandTotal { get; } = new AppearanceObject();
    }

    public class XRPivotGridOptionsPrint
    {
        public int FilterSeparatorBarPadding { get; set; }
    }

    public class XRPivotGridFieldAppearances
    {
        public AppearanceObject FieldValueGrandTotal { get; } = new AppearanceObject();
    }

    public class XRPivotGridField
    {
        public XRPivotGridField(string pFieldName)
        {
            FieldName = pFieldName;
            Caption = pFieldName;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 100;
        public FormatInfo GrandTotalCellFormat { get; } = new FormatInfo();
        public XRPivotGridFieldAppearances Appearance { get; } = new XRPivotGridFieldAppearances();
    }

    public class XRPivotGridFieldCollection : Collection<XRPivotGridField>
    {
        /// <summary>
        /// pArea is ignored, so the new field lands in no area; DevExpress places the new field in
        /// that area.
        /// </summary>
        public XRPivotGridField Add(string pFieldName, PivotArea pArea)
        {
            XRPivotGridField field = new XRPivotGridField(pFieldName);
            Add(field);
            return field;
        }

        public XRPivotGridField this[string pFieldName]
        {
            get { return this.FirstOrDefault(f => f.FieldName == pFieldName); }
        }
    }

    public class PivotFieldDisplayTextEventArgs : EventArgs
    {
        public bool IsColumn { get; set; }
        public PivotGridValueType ValueType { get; set; }
        public XRPivotGridField DataField { get; set; }
        public string DisplayText { get; set; }
    }

    /// <summary>The row or column header a printed cell belongs to.</summary>
    public class PivotFieldValueItem
    {
        public PivotGridValueType ValueType { get; set; }
    }

    public class CustomExportCellEventArgs : EventArgs
    {
        public PivotFieldValueItem RowValue { get; set; } = new PivotFieldValueItem();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
