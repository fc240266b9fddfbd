/*
 * Window placement choices; ShowDefault is 0 and is the zeroed value.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    public enum WindowShowMode : uint
    {
        ShowDefault = 0,
        ShowBehindActiveWindow,
        ShowInFrontOfActiveWindow
    }
}
