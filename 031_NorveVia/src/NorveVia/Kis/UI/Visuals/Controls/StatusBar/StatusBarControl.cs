using System.Windows.Controls;

namespace NorveVia.Kis.UI.Visuals.Controls.StatusBar
{
    /// <summary>
    /// The status bar that the performance tool tiles name in their markup. Its own file is not
    /// here; the tiles only hold it by name, so it is a plain content control.
    /// </summary>
    public class StatusBarControl : ContentControl
    {
    }
}
