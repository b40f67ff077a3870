namespace rental
{
    /// <summary>
    /// 科目類型
    /// </summary>
    public enum GLKind
    {
        /// <summary>
        /// 存貨
        /// </summary>
        Standard = 0
    }
}
