namespace rental
{
    /// <summary>
    /// 科目支付類別
    /// </summary>
    public enum COAPaymentType
    {
        /// <summary>
        /// 償還按揭
        /// </summary>
        Mortgage = 0,
        /// <summary>
        /// 按揭利息
        /// </summary>
        MortgageInterest = 1,
        /// <summary>
        /// 地租
        /// </summary>
        Land = 2,
        /// <summary>
        /// 差餉
        /// </summary>
        Rate = 3,
        /// <summary>
        /// 管理費
        /// </summary>
        Fee = 4,
        /// <summary>
        /// 保險
        /// </summary>
        Insurance = 5,
        /// <summary>
        /// 水費
        /// </summary>
        Water = 6,
        /// <summary>
        /// 電費
        /// </summary>
        Electric = 7
    }
}
