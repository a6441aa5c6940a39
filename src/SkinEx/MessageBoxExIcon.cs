namespace SkinEx
{
    /// <summary>
    /// The icon of a message box; each value but None names an image in the resources.
    /// </summary>
    public enum MessageBoxExIcon
    {
        None,
        Ok,
        Info,
        Question,
        Warning,
        Error
    }
}
