/*
 * WPF user control whose content lives wholly in its paired XAML; the code-behind adds no
 * behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Reporting.UserControls
{
    /// <summary>
    /// Interaction logic for LeftMenuGroupHeader.xaml
    /// </summary>
    public partial class LeftMenuGroupHeader : UserControl
    {
        public LeftMenuGroupHeader()
        {
            // Loads the XAML-defined content; without this call the control shows nothing.
            InitializeComponent();
        }
    }
}
