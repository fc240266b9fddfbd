namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    /// <summary>
    /// The encryption mode of a removable drive that the Kes drive alerts show, passed through as its
    /// native value (uint, as RemovableEncryptionType). No caller names a value.
    /// </summary>
    public enum RemovableDriveEncryptionMode : uint
    {
    }
}
