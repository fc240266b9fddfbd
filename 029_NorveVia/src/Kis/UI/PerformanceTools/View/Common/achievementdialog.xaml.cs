/*
 * Partial code-behind for a dialog control with two WPF dependency properties, Header and
 * Description, that XAML can set or bind; the constructor only loads the markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files;
using NorveVia.Localization.Anchors;
using NorveVia.UI.Common.Loc;
using NorveVia.UI.Core.Shell.State;
using NorveVia.UI.Core.Shell.State.Dispatching;
using NorveVia.UI.Framework.Definitions.Enums.BiCAuto.Client;
using NorveVia.UI.Framework.State.Shell;
using NorveVia.UI.Framework.StateDispatching;

namespace NorveVia.Kis.UI.PerformanceTools.View.Common {
    /// <summary>
    /// Interaction logic for AchievementDialog.xaml
    /// </summary>
    public partial class AchievementDialog {

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(AchievementDialog));

        /// <summary>
        /// Description accepts any object, so a host can pass plain text or other content.
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register("Description", typeof(object), typeof(AchievementDialog));

        /// <summary>
        /// These wrappers go straight to GetValue and SetValue. XAML and bindings use the
        /// dependency property directly, so logic added here would be skipped for them.
        /// </summary>
        public object Header {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public object Description {
            get => GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        public AchievementDialog() {
            InitializeComponent();
        }
    }
}
