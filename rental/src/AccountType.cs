namespace rental
{
    /// <summary>
    /// 科目分類
    /// </summary>
    public enum AccountType
    {
        /// <summary>
        /// 支出
        /// </summary>
        Expense = 1,
        /// <summary>
        /// 按金
        /// </summary>
        Deposit = 2,
        /// <summary>
        /// 租金
        /// </summary>
        Rental = 3,
        /// <summary>
        /// 管理費
        /// </summary>
        Management = 4,
        /// <summary>
        /// 維修費
        /// </summary>
        Maintenance = 5
    }
}
