/*
 * Three payment periods numbered 1 to 3; zero names no member.
 */
namespace rental
{
    public enum PaidType
    {
        Daily = 1,
        Monthly = 2,
        Yearly = 3
    }
}
