/*
 * Three percentage bases numbered 0 to 2; TotalAmount is the default.
 */
namespace rental
{
    public enum ProductPercentType
    {
        TotalAmount = 0,
        AllMonthAmount = 1,
        OneMonthAmount = 2
    }
}
