namespace rental
{
    /// <summary>
    /// 收款類別: the AccountGroup ids (see Common.GetGroupPrefix).
    /// </summary>
    public enum PaidRecordType
    {
        /// <summary>
        /// 按金
        /// </summary>
        Deposit = 1,
        /// <summary>
        /// 租金
        /// </summary>
        PaymentOfRent = 2,
        /// <summary>
        /// 管理費
        /// </summary>
        ManagementFee = 3
    }
}
