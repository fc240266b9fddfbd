/*
 * Code-behind that only loads the XAML layout of the welcome message window.
 */
using System.Windows;

namespace NorveVia.Ksde.UI.TfuAgreements.View
{
    public partial class TfuWelcomeMessage : Window
    {
        public TfuWelcomeMessage()
        {
            InitializeComponent();
        }
    }
}
