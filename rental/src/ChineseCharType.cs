/*
 * Declares an enum whose only member, Surname, equals 1.
 */
namespace rental
{
    public enum ChineseCharType
    {
        Surname = 1
    }
}
