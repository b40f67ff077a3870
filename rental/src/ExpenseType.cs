namespace rental
{
    /// <summary>
    /// 支出類別
    /// </summary>
    public enum ExpenseType
    {
        /// <summary>
        /// 普通支出
        /// </summary>
        Normal = 1,
        /// <summary>
        /// 維修支出
        /// </summary>
        Maintenance = 2
    }
}
