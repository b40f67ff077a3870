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
        PayBackAmount = -90,
        ReturnAmount = -99,
        CompanyPercent = -199
    }
}
