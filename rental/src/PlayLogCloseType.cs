/*
 * Three close reasons numbered 0 to 2; Normal is the default.
 */
namespace rental
{
    public enum PlayLogCloseType
    {
        Normal = 0,
        Not120 = 1,
        ChangeTable = 2
    }
}
