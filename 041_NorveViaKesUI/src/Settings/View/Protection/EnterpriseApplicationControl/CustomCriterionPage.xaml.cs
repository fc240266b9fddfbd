/*
 * Code-behind for a WPF UserControl whose constructor only loads its XAML layout.
 */
using System.Windows;

namespace NorveVia.Kes.UI.Settings.View.Protection.EnterpriseApplicationControl
{
    public partial class CustomCriterionPage : System.Windows.Controls.UserControl
    {
        public CustomCriterionPage() { InitializeComponent(); }
    }
}
