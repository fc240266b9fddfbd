/*
 * User control whose code-behind only loads its XAML markup and adds no behaviour.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationManager
{
    public partial class ApplicationFirewallRulesPage : UserControl
    {
        public ApplicationFirewallRulesPage()
        {
            InitializeComponent();
        }
    }
}
