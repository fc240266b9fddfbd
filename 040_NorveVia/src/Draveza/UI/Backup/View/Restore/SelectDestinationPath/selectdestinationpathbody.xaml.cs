/*
 * The body part of the destination path selection, with its layout and bindings all in XAML. The
 * constructor only runs InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.Restore.SelectDestinationPath
{
    /// <summary>
    /// Логика взаимодействия для SelectDestinationPathBody.xaml
    /// </summary>
    public sealed partial class SelectDestinationPathBody : System.Windows.Controls.UserControl
    {
        public SelectDestinationPathBody()
        {
            InitializeComponent();
        }
    }
}
