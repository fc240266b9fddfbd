/*
 * Code-behind for a wizard page; the constructor only builds the content defined in the page's
 * XAML, and everything else comes from the WizardPage base.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kes.UI.Activation.View
{
    /// <summary>
    /// Interaction logic for KesActivationEndPage.xaml
    /// </summary>
    public partial class KesActivationEndPage : WizardPage
    {
        public KesActivationEndPage()
        {
            InitializeComponent();
        }
    }
}
