namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    /// <summary>
    /// The agreement kind that IKsnAgreementChecker.ConfirmLicenseAgreement confirms. No caller names a
    /// member, so none is written.
    /// </summary>
    public enum KsnLicenseType : uint
    {
    }
}
