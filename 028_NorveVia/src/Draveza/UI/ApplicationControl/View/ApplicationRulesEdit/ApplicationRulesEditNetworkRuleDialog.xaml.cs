/*
 * Window whose code-behind only loads its XAML markup and adds no behaviour.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationRulesEdit
{
    public partial class ApplicationRulesEditNetworkRuleDialog : Window
    {
        public ApplicationRulesEditNetworkRuleDialog()
        {
            InitializeComponent();
        }
    }
}
