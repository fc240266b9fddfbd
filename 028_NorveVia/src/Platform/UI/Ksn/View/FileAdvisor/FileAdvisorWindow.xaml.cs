/*
 * Code-behind for a WPF window; the constructor only loads its XAML layout.
 */
using System.Windows;

namespace NorveVia.Platform.UI.Ksn.View.FileAdvisor
{
    public partial class FileAdvisorWindow : Window
    {
        public FileAdvisorWindow()
        {
            InitializeComponent();
        }
    }
}
