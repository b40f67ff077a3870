namespace rental
{
    /// <summary>
    /// 啟用狀態 (the *_enabled columns)
    /// </summary>
    public enum GeneralStatus
    {
        Disabled = 0,
        Enabled = 1
    }
}
