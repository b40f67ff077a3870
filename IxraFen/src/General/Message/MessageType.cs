namespace IxraFen.General.Message
{
    /// <summary>
    /// 訊息視窗的型態。Names that differ only in case, and the synonyms, share one value, so a
    /// switch on Error, Information or Question also catches their other spellings.
    /// </summary>
    public enum MessageType
    {
        Normal,
        Information,
        Info = Information,
        Question,
        QUESTION = Question,
        Error,
        Warning,
        WARNING = Warning,
        OKCancel,
        OkCancel = OKCancel,
        YesNo,
        YESNO = YesNo,
        Confirm,
        Confirmation = Confirm,
        Hint,
        Hand,
        Alert,
        Wrong,
        Success,
        OK,
        MessageBox
    }
}
