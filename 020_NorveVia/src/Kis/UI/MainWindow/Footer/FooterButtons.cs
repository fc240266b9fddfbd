using System.Windows.Controls;

namespace NorveVia.Kis.UI.MainWindow.Footer
{
    /// <summary>
    /// The button bar at the foot of the main window container, which the container's markup names.
    /// A plain stand-in: its markup and template are not here, so it is an empty control.
    /// </summary>
    public sealed class FooterButtons : Control
    {
    }
}
