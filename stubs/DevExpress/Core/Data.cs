// Stand-in for DevExpress.Data and DevExpress.Export (DevExpress WinForms 14.2): the summary and
// unbound-column kinds of the grid and the export modes the report screens choose from.
namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Export
{
    /// <summary>Default: what the control shows (WYSIWYG); DataAware: the data with its formats.</summary>
    public enum ExportType { Default, DataAware, WYSIWYG }
}
