namespace rental
{
    /// <summary>
    /// 交租通告文件類型
    /// </summary>
    public enum NoticeDocumentType
    {
        /// <summary>
        /// 一般通知
        /// </summary>
        General = 0,
        /// <summary>
        /// 交租單
        /// </summary>
        Invoice = 1,
        /// <summary>
        /// 預繳租金
        /// </summary>
        Advance = 2
    }
}
