/*
 * Code-behind for a WizardPage subclass; the constructor does nothing beyond loading XAML.
 */
using NorveVia.UI.Core.Visuals.Controls.Wizard;
using System.Windows;

namespace NorveVia.Kis.UI.Encryption.View.CreateVaultViews;

public partial class PasswordSettingsPage : WizardPage
{
    public PasswordSettingsPage()
    {
        InitializeComponent();
    }
}
