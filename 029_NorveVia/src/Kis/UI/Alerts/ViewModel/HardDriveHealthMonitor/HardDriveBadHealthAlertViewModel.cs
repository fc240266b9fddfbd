/*
 * Shared base for alerts about a hard drive in bad health. The constructor copies the drive's
 * details from the alert context's request parameter into bindable properties, derives the
 * severity and traces the result. It then builds three AlertCommands tied to the same context.
 * Each command traces the choice and writes its own code to the request parameter's ResultAction;
 * only the open command also navigates to the drive in the health monitor view.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel;
using NorveVia.Kis.UI.Properties;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Kis.UI.Alerts.ViewModel.HardDriveHealthMonitor {
    /// <summary>
    /// T is the request type of the alert, and the constructor reads DriveId, Volumes, DeviceModel,
    /// IsHealthDegradation and DetectDanger from it.
    /// </summary>
    public abstract class HardDriveBadHealthAlertViewModel<T> : BaseAlertViewModel
        where T: HardDriveHealthAskAction {
        protected HardDriveBadHealthAlertViewModel(IParameterizedAlertContext<T> context, ViewNavigator viewNavigator, ProductType productType) {
            context.ArgumentIsNotNull(nameof(context));
            viewNavigator.ArgumentIsNotNull(nameof(viewNavigator));

            DriveId = context.RequestParameter.DriveId;
            // Each request volume is converted with
            // HardDriveVolume.FromHardDriveHealthVolumeInformation into a new collection in the
            // same order, so an empty list gives an empty collection.
            Volumes = new ObservableCollection<HardDriveVolume>(context.RequestParameter.Volumes.Select(HardDriveVolume.FromHardDriveHealthVolumeInformation));
            DeviceModel = context.RequestParameter.DeviceModel;
            IsHealthDegradation = context.RequestParameter.IsHealthDegradation;
            ProductType = productType;
            // Only a DetectDanger of exactly 1 (High) gives Error; 0 and every other value give
            // Warning.
            Severity = context.RequestParameter.DetectDanger == 1 ? AlertSeverity.High : AlertSeverity.Medium;

            // Traced after Severity is set, so the log shows the derived value: DetectDanger 1
            // logs High and DetectDanger 3 logs Medium.
            AlertTracer.TraceInformation("IsHealthDegradation: {0}, Severity: {1} DriveId: {2}",
                IsHealthDegradation,
                Severity,
                DriveId);

            IgnoreCommand = new AlertCommand(
                context,
                () => {
                    AlertTracer.TraceInformation("{0}: Ignoring {1}", context.RequestParameter.GetType(), DriveId);
                    // Each command writes a different ResultAction code: 512 here, 256 for open
                    // and 1024 for close.
                    context.RequestParameter.ResultAction = 512u;
                });

            OpenHardDriveCommand = new AlertCommand(
                context,
                () => {
                    AlertTracer.TraceInformation("{0}: Opening {1}", context.RequestParameter.GetType(), DriveId);
                    // The result code is stored before navigating, and navigation uses the DriveId
                    // copied at construction.
                    context.RequestParameter.ResultAction = 256u;
                    viewNavigator.ShowHardDriveHealthMonitorSelectedItem(DriveId);
                });

            CloseCommand = new AlertCommand(
                context,
                () => {
                    AlertTracer.TraceInformation("{0}: Closing {1}", context.RequestParameter.GetType(), DriveId);
                    context.RequestParameter.ResultAction = 1024u;
                });
        }

        public bool IsHealthDegradation { get; private set; }

        public ProductType ProductType { get; private set; }

        /// <summary>
        /// DeviceModel is the only property here with a public setter.
        /// </summary>
        public string DeviceModel { get; set; }

        public string DriveId { get; private set; }

        public ObservableCollection<HardDriveVolume> Volumes { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public ICommand IgnoreCommand { get; private set; }

        public ICommand OpenHardDriveCommand { get; private set; }
    }
}
