namespace NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation
{
    /// <summary>
    /// Values are explicit so that they line up with the native drive type codes.
    /// </summary>
    public enum DriveType : uint
    {
        // Without SSD or HDD type
        Unknown = 0x00000000,
        // HDD type
        Hdd = 0x00000001,
        // SSD type
        Ssd = 0x00000002
    }
}
