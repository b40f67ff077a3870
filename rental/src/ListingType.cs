/*
 * Seven listing categories numbered 1 to 7, so zero matches no member.
 */
namespace rental
{
    /// <summary>
    /// 置地單位資料
    /// </summary>
    public enum ListingType
    {
        Area = 1,
        SalesType = 2,
        Deparment = 3,
        PayMethod = 4,
        Bank = 5,
        CustomerType = 6,
        FeatureGroup=7
    }
}
