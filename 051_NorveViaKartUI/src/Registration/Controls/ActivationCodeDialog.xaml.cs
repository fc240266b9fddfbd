/*
 * Code-behind for a wizard page whose layout is defined in XAML.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;

namespace NorveVia.Kart.UI.Registration.Controls;

public sealed partial class ActivationCodeDialog : WizardPage
{
    /// <summary>
    /// InitializeComponent loads the page's XAML into this instance.
    /// </summary>
    public ActivationCodeDialog() => this.InitializeComponent();
}
