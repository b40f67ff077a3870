namespace rental
{
    /// <summary>
    /// Non-item transaction kinds use negative values, keeping them apart from positive codes.
    /// </summary>
    public enum PlayTranType
    {
        Item = -1,
        CarFee = -2,
        Adjustment = -3,
        Rounding = -4,
        TableFee = -5,
        TableFeeFree = -6,
        TableFeeDiscount = -7,
        OtherCompanyHand = -8,
        OtherCompanyRent = -9,
        PayBackAmount = -90,
        ReturnAmount = -99,
        CompanyPercent = -199,
        /// <summary>
        /// The play-time charge is the item row itself.
        /// </summary>
        PlayAmount = Item
    }
}
