namespace NorveVia.Kis.UI.Settings.ViewModel.Common
{
    /// <summary>
    /// Binding helpers for locked-policy view models. The Kes anti-bridging page imports it with
    /// using static and calls none of its members (its Bind is the view model's own), so it holds
    /// none here.
    /// </summary>
    public static class LockedBindingExtensions
    {
    }
}
