namespace NorveVia.Platform.NativeInterop.Enums.KesSpecific
{
    /// <summary>
    /// The SSL/TLS version of a blocked legacy protocol, as the reports' "sslVersion" column stores it
    /// (the native record keeps it in 16 bits). No caller names a member and the native numbering is
    /// not here: values are shown by number.
    /// </summary>
    public enum SslVersion : ushort
    {
    }
}
