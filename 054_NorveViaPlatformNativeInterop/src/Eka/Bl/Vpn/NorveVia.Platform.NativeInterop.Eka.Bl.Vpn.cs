/*
 * Uint enum with a single value, MainWindow, which is 0 and therefore the default.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Vpn
{
    public enum UiActiveWindows : uint
    {
        MainWindow = 0u,
    }
}
