/*
 * Code-behind for the remote service connection window; it loads the XAML content, then applies
 * the shared window icon.
 */
using NorveVia.UI.Core.Navigation;

namespace NorveVia.Kes.UI.MainWindow.View
{
    /// <summary>
    /// Interaction logic for RemoteServiceConnectionWindow.xaml
    /// </summary>
    public sealed partial class RemoteServiceConnectionWindow
    {
        public RemoteServiceConnectionWindow()
        {
            InitializeComponent();
            WindowIconManager.SetWindowIcon(this);
        }
    }
}
