namespace rental
{
    /// <summary>
    /// 重覆發生日期
    /// </summary>
    public enum EventGenerateType
    {
        /// <summary>
        /// 不重覆
        /// </summary>
        None = 0,
        /// <summary>
        /// 每天
        /// </summary>
        Daily = 1,
        /// <summary>
        /// 每月
        /// </summary>
        Monthly = 2,
        /// <summary>
        /// 每年
        /// </summary>
        Yearly = 3,
        /// <summary>
        /// 每周
        /// </summary>
        Weekly = 4
    }
}
