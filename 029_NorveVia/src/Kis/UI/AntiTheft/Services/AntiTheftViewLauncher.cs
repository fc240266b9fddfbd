namespace NorveVia.Kis.UI.AntiTheft.Services
{
    /// <summary>
    /// Launcher of the anti-theft views. The module registers it as a singleton and the
    /// navigate-to-target service resolves it on first use; no file asks it for a view yet.
    /// </summary>
    public sealed class AntiTheftViewLauncher
    {
    }
}
