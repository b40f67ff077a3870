namespace rental
{
    /// <summary>
    /// 啟用 (gl_enabled); COA sums only enabled entries (gl_enabled = 1).
    /// </summary>
    public enum StatusEnabled
    {
        No = 0,
        Yes = 1
    }
}
