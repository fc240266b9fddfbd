namespace NorveVia.Kis.UI.Support.ViewModel
{
    /// <summary>
    /// Why the support page shows its no-support warning; None shows no warning.
    /// </summary>
    public enum NoSupportReason
    {
        None,
        FreeProduct,
        FreeLicenseTier
    }
}
