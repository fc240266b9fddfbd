namespace NorveVia.Ksde.UI.Ucp.ViewModel
{
    /// <summary>
    /// Lifecycle of the QR sign-in code. Expired and Denied are end states, separate from
    /// LoadFailure.
    /// </summary>
    public enum QrCodeState
    {
        NotAvailable,
        Loading,
        Loaded,
        LoadFailure,
        Expired,
        Denied
    }
}
