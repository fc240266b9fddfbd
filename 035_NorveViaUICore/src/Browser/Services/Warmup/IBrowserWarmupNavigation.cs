namespace NorveVia.UI.Core.Browser.Services.Warmup
{
    /// <summary>
    /// Navigation that the browser warmup service uses while the main window is hidden.
    /// </summary>
    public interface IBrowserWarmupNavigation
    {
        /// <summary>
        /// Opens the warmup browser page without showing it to the user.
        /// </summary>
        void ShowWarmupBrowserPage();
    }
}
