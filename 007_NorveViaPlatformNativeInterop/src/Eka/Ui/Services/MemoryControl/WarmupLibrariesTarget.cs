/*
 * Selects what IMemoryPrefetcher.WarmupLibraries prepares for: Browser is 0 and MainWindow is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl;

public enum WarmupLibrariesTarget : uint
{
    Browser,
    MainWindow
}
