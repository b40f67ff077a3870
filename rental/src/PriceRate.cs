/*
 * Rate units run 0 to 3; Previous stands apart at 99.
 */
namespace rental
{
    public enum PriceRate
    {
        None = 0,
        Minute = 1,
        Hour = 2,
        Day = 3,
        Previous = 99
    }
}
