namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    /// <summary>
    /// Only two modes exist: zero means deny.
    /// </summary>
    public enum MediaDeviceAccessControlMode : uint
    {
        Deny = 0,
        Ask = 1,
        // Access allowed and each use notified: the webcam and microphone notices test it (next value; no file gives one)
        Monitored = 2
    }
}
