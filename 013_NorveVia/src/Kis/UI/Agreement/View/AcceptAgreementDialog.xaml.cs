/*
 * Code-behind for a WPF window that only loads its XAML-defined content.
 */
using System.Windows;

namespace NorveVia.Kis.UI.Agreement.View
{
    public partial class AcceptAgreementDialog : Window
    {
        public AcceptAgreementDialog()
        {
            InitializeComponent();
        }
    }
}
