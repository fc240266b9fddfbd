/*
 * Code-behind for the remote service connection dialog, an InteractivityDialog whose content comes
 * entirely from its XAML.
 */
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kes.UI.MainWindow.View
{
    /// <summary>
    /// Interaction logic for RemoteServiceConnectionDialog.xaml
    /// </summary>
    public partial class RemoteServiceConnectionDialog : InteractivityDialog
    {
        public RemoteServiceConnectionDialog()
        {
            InitializeComponent();
        }
    }
}
