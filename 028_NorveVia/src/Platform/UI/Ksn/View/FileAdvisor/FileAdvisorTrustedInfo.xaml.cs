/*
 * Code-behind user control whose constructor just calls InitializeComponent to build its XAML
 * layout.
 */
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Ksn.View.FileAdvisor
{
    public partial class FileAdvisorTrustedInfo : UserControl
    {
        public FileAdvisorTrustedInfo()
        {
            InitializeComponent();
        }
    }
}
