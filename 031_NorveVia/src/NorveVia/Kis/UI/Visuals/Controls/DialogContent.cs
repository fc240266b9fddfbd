using System.Windows.Controls;

namespace NorveVia.Kis.UI.Visuals.Controls
{
    /// <summary>
    /// The body of a dialog window that the file shredder window names in its markup. Its own file is
    /// not here; the window only holds it by name, so it is a plain content control.
    /// </summary>
    public class DialogContent : ContentControl
    {
    }
}
