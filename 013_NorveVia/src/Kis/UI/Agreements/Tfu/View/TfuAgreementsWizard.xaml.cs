/*
 * Derives from WizardPage; the constructor only loads the XAML markup.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kis.UI.Agreements.Tfu.View
{
    public partial class TfuAgreementsWizard : WizardPage
    {
        public TfuAgreementsWizard() => InitializeComponent();
    }
}
