namespace NorveVia.Kis.UI.Services.WlanAccessLimitationService
{
    /// <summary>
    /// How the user is sent to turn location services on: not at all, to the Windows settings, or to
    /// the help article (WlanAccessLimitationStatusService picks one).
    /// </summary>
    public enum TurnOnLocationServicesActionType
    {
        None,
        OpenWindowsSettings,
        OpenHelpArticle
    }
}
