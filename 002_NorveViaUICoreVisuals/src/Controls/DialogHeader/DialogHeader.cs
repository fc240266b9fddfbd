using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.DialogHeader
{
    /// <summary>
    /// The header docked at the top of a dialog: it shows its content, the dialog's title.
    /// </summary>
    public class DialogHeader : ContentControl
    {
    }
}
