/*
 * Code-behind for a wizard page whose constructor only builds its XAML-defined content; all other
 * behaviour comes from the WizardPage base.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kes.UI.Activation.View
{
    /// <summary>
    /// Interaction logic for KesActivationFatalErrorPage.xaml
    /// </summary>
    public partial class KesActivationFatalErrorPage : WizardPage
    {
        public KesActivationFatalErrorPage()
        {
            InitializeComponent();
        }
    }
}
