/*
 * Code-behind for a wizard page; the constructor only loads its XAML layout.
 */
using System.Windows;

namespace NorveVia.Kis.UI.Encryption.View.CreateVaultViews;

public partial class DropPanelPage : global::NorveVia.UI.Core.Visuals.Controls.Wizard.WizardPage
{
    public DropPanelPage()
    {
        InitializeComponent();
    }
}
