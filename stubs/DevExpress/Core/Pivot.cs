// Stand-in for the two DevExpress.XtraPivotGrid enums (DevExpress WinForms 14.2) that both the pivot
// grid control and the report pivot (XRPivotGrid) use: the area of a field and the kind of a value cell.
namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    public enum PivotGridValueType { Value, Total, GrandTotal, CustomTotal }
}
