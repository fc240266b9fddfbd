namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    /// <summary>
    /// Only two modes exist: zero means deny.
    /// </summary>
    public enum MediaDeviceAccessControlMode : uint
    {
        Deny = 0,
        Ask = 1
    }
}
