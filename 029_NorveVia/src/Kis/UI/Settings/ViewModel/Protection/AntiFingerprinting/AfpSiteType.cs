namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiFingerprinting
{
    /// <summary>
    /// The site lists an anti-fingerprinting page can show.
    /// </summary>
    public enum AfpSiteType
    {
        Partners,
        Incompatible
    }
}
