namespace rental
{
    /// <summary>
    /// 行政類別
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// 行政樓事件
        /// </summary>
        Flat = 1,
        /// <summary>
        /// 車庫事件
        /// </summary>
        Car = 2
    }
}
