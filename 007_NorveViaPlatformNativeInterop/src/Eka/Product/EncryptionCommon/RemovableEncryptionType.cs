namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    /// <summary>
    /// The kind of encryption a removable drive event reports, passed through as its native value (uint,
    /// as the other enums of the native interfaces). No caller names a value: the services log it and
    /// hand it on to the progress window.
    /// </summary>
    public enum RemovableEncryptionType : uint
    {
    }
}
