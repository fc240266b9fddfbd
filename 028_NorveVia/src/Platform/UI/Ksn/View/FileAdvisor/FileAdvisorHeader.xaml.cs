/*
 * Code-behind for a header user control; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Ksn.View.FileAdvisor
{
    public partial class FileAdvisorHeader : UserControl
    {
        public FileAdvisorHeader()
        {
            InitializeComponent();
        }
    }
}
