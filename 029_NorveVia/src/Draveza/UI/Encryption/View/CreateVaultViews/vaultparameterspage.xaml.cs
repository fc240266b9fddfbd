/*
 * Code-behind for a wizard page; its layout lives entirely in XAML, which the constructor loads.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;
using NorveVia.UI.Framework.UiKit.Controls;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Encryption.View.CreateVaultViews;

public partial class VaultParametersPage : WizardPage
{
    public VaultParametersPage()
    {
        InitializeComponent();
    }
}
