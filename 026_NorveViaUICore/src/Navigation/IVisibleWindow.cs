namespace NorveVia.UI.Core.Navigation;
/// <summary>
/// Required properties for a visible window.
/// </summary>
public interface IVisibleWindow
{
    /// <summary>
    /// Gets a value indicating whether is window visible.
    /// </summary>
    bool IsWindowVisible { get; }
}
