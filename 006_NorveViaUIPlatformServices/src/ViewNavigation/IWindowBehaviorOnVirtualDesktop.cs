namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    /// <summary>
    /// A window that says whether it follows the user to the active virtual desktop.
    /// </summary>
    public interface IWindowBehaviorOnVirtualDesktop
    {
        bool KeepOnActiveDesktop { get; }
    }
}
