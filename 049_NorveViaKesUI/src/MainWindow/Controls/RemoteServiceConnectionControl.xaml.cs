/*
 * Code-behind for the remote service connection user control; it only loads the control's
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace NorveVia.Kes.UI.MainWindow.Controls
{
    /// <summary>
    /// Interaction logic for RemoteServiceConnectionControl.xaml
    /// </summary>
    public partial class RemoteServiceConnectionControl : UserControl
    {
        public RemoteServiceConnectionControl()
        {
            InitializeComponent();
        }
    }
}
