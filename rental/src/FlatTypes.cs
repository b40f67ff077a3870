namespace rental
{
    /// <summary>
    /// 單位類別 (flat_type); the values are those of EventType.
    /// </summary>
    public enum FlatTypes
    {
        /// <summary>
        /// 行政樓
        /// </summary>
        RealEstate = 1,
        /// <summary>
        /// 車庫
        /// </summary>
        Car = 2
    }
}
