namespace rental
{
    /// <summary>
    /// 過帳 (gl_posted); a new entry is not posted (gl_posted = 0).
    /// </summary>
    public enum StatusPosted
    {
        No = 0,
        Yes = 1
    }
}
