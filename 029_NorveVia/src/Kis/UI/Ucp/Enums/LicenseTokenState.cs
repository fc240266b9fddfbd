namespace NorveVia.Kis.UI.Ucp.Enums
{
    /// <summary>
    /// State of the licence token that the share-protection page turns into a share link.
    /// </summary>
    public enum LicenseTokenState
    {
        NotRequested,
        Loading,
        Loaded,
        Expired,
        LoadFailure
    }
}
