/*
 * Ten section kinds numbered 0 to 9; None is zero, the enum's default.
 */
namespace rental
{
    public enum FloorPlanSectionType
    {
        None = 0,
        Table = 1,
        Reserve = 2,
        Rest = 3,
        Shortcut = 4,
        Command = 5,
        List = 6,
        CustomerInfo = 7,
        CustomerClosed = 8,
        GroupKey = 9
    }
}
