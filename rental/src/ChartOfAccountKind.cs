namespace rental
{
    /// <summary>
    /// 科目代碼
    /// </summary>
    public enum ChartOfAccountKind
    {
       /// <summary>
        /// 資產
        /// </summary>
       Asset = 1,
       /// <summary>
        /// 負債
        /// </summary>
       Liability = 2,
       /// <summary>
        /// 權益
        /// </summary> 
       Equity = 3,
       /// <summary>
        /// 收入
        /// </summary>
       Income = 4,
       /// <summary>
        /// 開支
        /// </summary>
       Expense = 5
    }
}
