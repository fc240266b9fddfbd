namespace NorveVia.Kis.UI.Ucp.Enums
{
    /// <summary>
    /// State of a QR code that a page shows. A Static code is built from a fixed link and is never
    /// refreshed; NotAvailable and NotRequested show no code.
    /// </summary>
    public enum QrCodeState
    {
        NotRequested,
        NotAvailable,
        Loading,
        Loaded,
        Static
    }
}
