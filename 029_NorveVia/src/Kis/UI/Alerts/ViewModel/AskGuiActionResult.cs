namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    /// <summary>
    /// The results the end-of-life alert writes to its request. The native values are not here:
    /// they follow the order the alert names them.
    /// </summary>
    internal enum AskGuiActionResult : uint
    {
        ImmediateUpdateApp,
        CancelForTime
    }
}
