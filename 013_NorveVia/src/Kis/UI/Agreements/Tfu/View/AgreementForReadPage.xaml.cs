/*
 * Wizard page code-behind whose only work is loading its XAML markup.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kis.UI.Agreements.Tfu.View
{
    public partial class AgreementForReadPage : WizardPage
    {
        public AgreementForReadPage() => InitializeComponent();
    }
}
