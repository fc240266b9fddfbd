namespace NorveVia.Kes.UI.Licensing.ViewModel
{
    /// <summary>
    /// Which licence a licence view shows: the active one, the reserve one, or a key file being
    /// previewed before activation.
    /// </summary>
    public enum KesLicenseInfoType
    {
        Active,
        Reserve,
        KeyFilePreview,
    }
}
