using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    /// <summary>
    /// Download events of the password manager's installer. Its sink, ZalsalioDownloadEvents,
    /// implements the four product download callbacks, so this interface adds none of its own
    /// (no native id is given).
    /// </summary>
    [Interface]
    public interface IZalsalioDownloadEvents : IKlProductDownloadEvents
    {
    }
}
