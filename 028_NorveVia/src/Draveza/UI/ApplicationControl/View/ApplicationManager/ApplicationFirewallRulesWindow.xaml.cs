/*
 * Window whose code-behind only loads its XAML markup and adds no behaviour.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationManager
{
    public partial class ApplicationFirewallRulesWindow : Window
    {
        public ApplicationFirewallRulesWindow()
        {
            InitializeComponent();
        }
    }
}
