namespace NorveVia.Ksde.UI.Services.Ipm
{
    /// <summary>
    /// The news mark on the tray icon, which the tray icon service shows while there is unread news
    /// and news notifications are not silenced.
    /// </summary>
    public interface ITrayNewsIcon
    {
        void ShowNewsIcon();

        void HideNewsIcon();
    }
}
