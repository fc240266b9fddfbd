namespace NorveVia.Kes.UI.Licensing.ViewModel
{
    /// <summary>
    /// What a command of a licence view does.
    /// </summary>
    public enum KesLicenseCommandType
    {
        Activate,
        ActivateLicense,
        ContactProvider,
        DeleteLicense,
        GoToMyData,
        UpdateStatus,
    }
}
