// Stand-ins for DevExpress namespaces that rental imports but uses nothing from (DevExpress WinForms
// 14.2): each holds one empty public type so that the using directives compile. The type names are chosen
// so they cannot clash with names the code uses.
namespace DevExpress.Data.Async.Helpers { public static class AsyncHelpersPlaceholder { } }
namespace DevExpress.Data.Linq.Helpers { public static class LinqHelpersPlaceholder { } }
namespace DevExpress.Xpo { public static class XpoPlaceholder { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { public static class GridViewInfoPlaceholder { } }
namespace DevExpress.XtraGrid.Views.Layout { public static class LayoutViewPlaceholder { } }
namespace DevExpress.XtraTabbedMdi { public static class TabbedMdiPlaceholder { } }
namespace DevExpress.XtraVerticalGrid.Rows { public static class VerticalGridRowsPlaceholder { } }
namespace DevExpress.Spreadsheet.Functions { public static class SpreadsheetFunctionsPlaceholder { } }
