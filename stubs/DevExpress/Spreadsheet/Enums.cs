// Stand-in for the enums of DevExpress.Spreadsheet and DevExpress.XtraSpreadsheet (DevExpress 14.2),
// holding the members rental's GridReport and the pivot reports use.
namespace DevExpress.Spreadsheet
{
    public enum BorderLineStyle { None, Hair, Thin, Medium, Double }

    public enum BuiltInStyleId { Normal }

    public enum DocumentFormat { Xls }

    public enum PageOrientation { Default, Portrait, Landscape }

    public enum SpreadsheetHorizontalAlignment { General, Left, Center, Right }

    public enum SpreadsheetVerticalAlignment { Top, Center, Bottom }
}

namespace DevExpress.XtraSpreadsheet
{
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }

    public enum MoveActiveCellModeOnEnterPress { None, Down, Right, Up, Left }

    public enum SpreadsheetElementVisibility { Default, Visible, Hidden }
}
