/*
 * Builds a WPF window from XAML and registers it with the given PasswordProtectedAreasController
 * as a secondary window.
 */
using NorveVia.Kis.UI.Services.Password;
using NorveVia.UI.Framework.Guards;
using System.Windows;

namespace NorveVia.Platform.UI.Settings.View.Protection.Firewall {
    public partial class FirewallPacketRulesWindow : Window     {
        public FirewallPacketRulesWindow(PasswordProtectedAreasController protectedAreasController) {
            // The null check runs first, so a missing controller fails before any XAML is loaded.
            Guard.ArgumentIsNotNull(protectedAreasController);
            InitializeComponent();
            // Registration follows InitializeComponent, so the controller receives an already
            // built window.
            protectedAreasController.RegisterSecondaryWindow(this);
        }
    }
}
