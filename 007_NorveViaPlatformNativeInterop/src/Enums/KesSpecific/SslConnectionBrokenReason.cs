namespace NorveVia.Platform.NativeInterop.Enums.KesSpecific
{
    /// <summary>
    /// Why an SSL connection was broken, as the reports' "reason" column stores it. No caller names
    /// a member and the native numbering is not here: values are shown by number.
    /// </summary>
    public enum SslConnectionBrokenReason
    {
    }
}
