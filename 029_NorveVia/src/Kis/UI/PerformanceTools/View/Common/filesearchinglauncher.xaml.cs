/*
 * Code-behind for a launcher control with one dependency property, AdditionalSettings, through
 * which a host can pass any content or data into the control's markup; the constructor only calls
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Havoc.Sdk.GenericView;
using NorveVia.Havoc.Sdk.PerformanceTools.BindingModel.FreeSpace.Trash.State;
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
    /// Interaction logic for FileSearchingLauncher.xaml
    /// </summary>
    public partial class FileSearchingLauncher {

        /// <summary>
        /// Registered without metadata, so the value is null until a host sets it.
        /// </summary>
        public static readonly DependencyProperty AdditionalSettingsProperty =
            DependencyProperty.Register("AdditionalSettings", typeof(object), typeof(FileSearchingLauncher));

        public object AdditionalSettings {
            get => GetValue(AdditionalSettingsProperty);
            set => SetValue(AdditionalSettingsProperty, value);
        }

		public FileSearchingLauncher() {
            InitializeComponent();
        }
    }
}
