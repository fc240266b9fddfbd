using System.Windows.Forms;

namespace NorveVia.UI.Framework.UiKit.Interactivity.Actions.NativeDialogs;

/// <summary>
/// Shows the system's own dialogs (file and folder pickers and the like).
/// </summary>
public interface INativeDialogLauncher
{
    /// <summary>
    /// Shows dialog modally over owner; the dialog's result.
    /// </summary>
    DialogResult Show(CommonDialog dialog, IWin32Window owner);
}
