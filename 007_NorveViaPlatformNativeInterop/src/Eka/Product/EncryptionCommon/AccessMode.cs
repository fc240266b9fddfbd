namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    /// <summary>
    /// The access to a removable drive that a portable mode unlock request asks for, passed through as
    /// its native value (uint, as the other enums of the native interfaces). No caller names a value: the
    /// unlock window only logs it.
    /// </summary>
    public enum AccessMode : uint
    {
    }
}
