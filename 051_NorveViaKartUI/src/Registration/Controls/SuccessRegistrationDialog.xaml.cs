/*
 * Code-behind for a wizard page whose content is defined in XAML.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kart.UI.Registration.Controls;

public sealed partial class SuccessRegistrationDialog : WizardPage
{
    /// <summary>
    /// InitializeComponent loads the page's XAML into this instance.
    /// </summary>
    public SuccessRegistrationDialog() => this.InitializeComponent();
}
