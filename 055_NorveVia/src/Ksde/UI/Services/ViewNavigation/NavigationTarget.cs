namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
    /// <summary>
    /// Targets that <see cref="INavigationService"/> opens. The values are the order of the
    /// service's switch: no caller pins a number.
    /// </summary>
    public enum NavigationTarget
    {
        Unknown = 0,
        MainWindow,
        Settings,
        ToastAction,
        UcpLogin,
        DescriptionWindow,
        NewsList,
        HelpCenter,
        Support,
        AboutWindow,
        Tutorial,
        UcpUserProfile,
        Exit,
        CloseExit,
        MacDownloadPage,
        AndroidDownloadPage,
        IosDownloadPage,
        ForWindowAppWebSite,
        TrayClickOpenWhatsNew,
    }
}
