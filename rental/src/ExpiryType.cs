/*
 * Three expiry states numbered 0 to 2; Unrent is the default.
 */
namespace rental
{
    public enum ExpiryType
    {
        Unrent = 0,
        Rent = 1,
        Expiry = 2
    }
}
