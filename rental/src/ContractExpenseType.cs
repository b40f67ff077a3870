namespace rental
{
    /// <summary>
    /// 支出租約類別
    /// </summary>
    public enum ContractExpenseType
    {
        /// <summary>
        /// 租金
        /// </summary>
        Rent = 1,
        /// <summary>
        /// 按金
        /// </summary>
        Deposit = 2
    }
}
