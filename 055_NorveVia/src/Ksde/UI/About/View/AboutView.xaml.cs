/*
 * Code-behind for a WPF user control; the constructor only loads its XAML content.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.About.View
{
    public partial class AboutView : UserControl
    {
        public AboutView()
        {
            InitializeComponent();
        }
    }
}
