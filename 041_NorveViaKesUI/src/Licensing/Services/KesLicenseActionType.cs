namespace NorveVia.Kes.UI.Licensing.Services
{
    /// <summary>
    /// What a licence action button does.
    /// </summary>
    public enum KesLicenseActionType
    {
        Activate,
        Buy,
        Renew,
        ShowUpdater,
    }
}
