/*
 * Code-behind for a UserControl that loads its XAML and exposes a single boolean dependency
 * property, IsStandalone, for markup to set.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Platform.UI.Settings.View.Protection.Firewall {
    public partial class FirewallPacketRulesEditBody : UserControl {
        public FirewallPacketRulesEditBody() {
            InitializeComponent();
        }

        public bool IsStandalone {
            get { return (bool)GetValue(IsStandaloneProperty); }
            set { SetValue(IsStandaloneProperty, value); }
        }

        /// <summary>
        /// Registering IsStandalone as a dependency property, defaulting to false, lets XAML
        /// bindings and styles set it; the wrapper above only forwards to GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty IsStandaloneProperty = DependencyProperty.Register(
            "IsStandalone", typeof(bool), typeof(FirewallPacketRulesEditBody), new PropertyMetadata(false));
    }
}
