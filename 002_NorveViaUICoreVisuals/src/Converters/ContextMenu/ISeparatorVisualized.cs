namespace NorveVia.UI.Core.Visuals.Converters.ContextMenu
{
    /// <summary>
    /// Marks a menu item model that is shown as a separator.
    /// </summary>
    public interface ISeparatorVisualized
    {
    }
}
