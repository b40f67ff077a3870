namespace rental
{
    /// <summary>
    /// 交租通告類型
    /// </summary>
    public enum NoticeType
    {
        /// <summary>
        /// 電話
        /// </summary>
        Telephone = 1,
        /// <summary>
        /// 短訊
        /// </summary>
        SMS = 2,
        /// <summary>
        /// 微訊
        /// </summary>
        Whatsapp = 3
    }
}
