/*
 * Shows a detailed SMART report for one drive. The constructor reads the drive's model, serial
 * number and volumes at once and sets State to Loading. Activate then fetches the SMART status on
 * a worker task and passes the result to ReceiveDriveSmartDataInfo on the UI thread. That method
 * sorts the attributes into Data, sets flags telling whether any attribute carries a Current,
 * Threshold or Worst value, and moves State to Ready or None. Deactivate asks the monitor to
 * cancel the pending request for the same drive id.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel
{
    [UiEventStatistics]
    public sealed class HardDriveHealthMonitorDetailedReportViewModel : BaseViewModel, IActivationAware
    {
        public const string SelectDiskInfo = "driveId";
        private static readonly ComponentTracer Trace = ComponentTracer.Get("HardDriveMonitor");

        private readonly IDriveHealthMonitor _driveHealthMonitor;
        private readonly string _driveId;
        /// <summary>
        /// Replaced as a whole, never edited in place, so the view only sees a new collection
        /// through the Data change notification.
        /// </summary>
        private ObservableCollection<DriveSmartAttribute> _data;
        private DataState _state;
        private bool _isCurrentDataAvailable;
        private bool _isWorstDataAvailable;
        private bool _isThresholdDataAvailable;

        /// <summary>
        /// The drive id must not be blank. It is kept for the SMART request, the cancel call and
        /// every trace line.
        /// </summary>
        public HardDriveHealthMonitorDetailedReportViewModel(
            IDriveHealthMonitor driveHealthMonitor,
            ProductUrlProvider urlProvider,
            string driveId)
        {
            Guard.ArgumentIsNotNull(driveHealthMonitor, nameof(driveHealthMonitor));
            Guard.ArgumentIsNotNull(urlProvider, nameof(urlProvider));
            Guard.ArgumentIsNotNullOrWhiteSpace(driveId, nameof(driveId));

            _driveHealthMonitor = driveHealthMonitor;
            _driveId = driveId;
            OpenKbArticle = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.HardDriveMonitorHelpLink()));

            // The returned result code is not checked. Model, serial number and volumes are read
            // from whatever the out value holds, synchronously inside the constructor.
            _driveHealthMonitor.GetDriveInformation(_driveId, out var driveCommonInfo);
            DeviceModel = driveCommonInfo.DeviceModel;
            SerialNumber = driveCommonInfo.SerialNumber;
            Volumes = new ObservableCollection<HardDriveVolume>(driveCommonInfo.Volumes.Select(HardDriveVolume.FromVolume));

            // Setting Loading goes through the State setter, so it is logged and raised only if it
            // differs from the field's default value.
            State = DataState.Loading;
        }

        public string DeviceModel { get; private set; }

        public string SerialNumber { get; private set; }

        public ObservableCollection<HardDriveVolume> Volumes { get; private set; }

        /// <summary>
        /// Trace and notification happen only on a real change, so setting the same state twice
        /// leaves no log line.
        /// </summary>
        public DataState State
        {
            get => _state;
            private set
            {
                if (_state != value)
                {
                    Trace.TraceInformation($"DetailedReport {_driveId} - State is changed from {_state} to {value}");

                    _state = value;
                    RaisePropertyChanged(nameof(State));
                }
            }
        }

        public ObservableCollection<DriveSmartAttribute> Data
        {
            get => _data;
            private set
            {
                if (_data != value)
                {
                    _data = value;
                    RaisePropertyChanged(nameof(Data));
                }
            }
        }

        public ICommand OpenKbArticle { get; private set; }

        /// <summary>
        /// Unlike State and Data, these three setters raise PropertyChanged on every assignment,
        /// even when the value is unchanged.
        /// </summary>
        public bool IsCurrentDataAvailable
        {
            get => _isCurrentDataAvailable;
            private set
            {
                _isCurrentDataAvailable = value;
                RaisePropertyChanged(nameof(IsCurrentDataAvailable));
            }
        }

        public bool IsWorstDataAvailable
        {
            get => _isWorstDataAvailable;
            private set
            {
                _isWorstDataAvailable = value;
                RaisePropertyChanged(nameof(IsWorstDataAvailable));
            }
        }

        public bool IsThresholdDataAvailable
        {
            get => _isThresholdDataAvailable;
            private set
            {
                _isThresholdDataAvailable = value;
                RaisePropertyChanged(nameof(IsThresholdDataAvailable));
            }
        }

        /// <summary>
        /// Each call starts a new fetch. Nothing here cancels or ignores an earlier one, so a later
        /// result simply overwrites Data and State.
        /// </summary>
        public void Activate()
        {
            Task.Factory.StartNew(GetCurrentSmartStatus)
                .ContinueOnUi(ReceiveDriveSmartDataInfo);
        }

        /// <summary>
        /// Cancels by drive id only. Any continuation already queued still runs
        /// ReceiveDriveSmartDataInfo.
        /// </summary>
        public void Deactivate()
        {
            Trace.TraceInformation($"Deactivating DetailedReport {_driveId}");

            _driveHealthMonitor.CancelSmartStatusRequest(_driveId);
        }

        /// <summary>
        /// OrderBy is ascending, so rows come out Unknown, Normal, Bad, then Warning. A status not
        /// listed here throws while the collection is built, on the UI thread.
        /// </summary>
        private int SmartDataSortSelector(DriveSmartAttribute attribute)
        {
            return attribute.Status switch
            {
                NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade.SmartAttributeStatus.Warning => 30,
                NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade.SmartAttributeStatus.Bad => 20,
                NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade.SmartAttributeStatus.Normal => 10,
                NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade.SmartAttributeStatus.Unknown => 0,
                _ => throw new NorveVia.UI.Framework.Exceptions.UnexpectedValueException(attribute.Status),
            };
        }

        /// <summary>
        /// Runs on the worker task. Any result code other than sOk becomes None, and the out value
        /// is discarded.
        /// </summary>
        private Option<DriveSmartInformation> GetCurrentSmartStatus()
        {
            var resultCode = _driveHealthMonitor.GetDriveSmartStatus(_driveId, out DriveSmartInformation info);
            Trace.TraceInformation($"DetailedReport {_driveId} - GetDriveSmartStatus returns {resultCode}");

            return resultCode == ResultCode.sOk ? Option.FromReference(info) : Option<DriveSmartInformation>.None;
        }

        /// <summary>
        /// Runs on the UI thread, after GetCurrentSmartStatus returns.
        /// </summary>
        private void ReceiveDriveSmartDataInfo(Option<DriveSmartInformation> optionInfo)
        {
            // None, a null SmartData list and an empty list all end in State None. Data and the
            // three flags then keep whatever they held before.
            if (optionInfo.HasValue && optionInfo.Value.SmartData != null && optionInfo.Value.SmartData.Any())
            {
                var smartData = optionInfo.Value.SmartData;
                // Sorting calls SmartDataSortSelector for each attribute. For example, attributes
                // with statuses Warning, Normal and Bad get keys 30, 10 and 20 and come out
                // Normal, Bad, Warning.
                Data = new ObservableCollection<DriveSmartAttribute>(smartData.OrderBy(SmartDataSortSelector));
                // One non-null value is enough. For example, if one of five attributes has a
                // Current value, IsCurrentDataAvailable is true.
                IsCurrentDataAvailable = smartData.Any(sa => sa.Current != null);
                IsThresholdDataAvailable = smartData.Any(sa => sa.Threshold != null);
                IsWorstDataAvailable = smartData.Any(sa => sa.Worst != null);

                State = DataState.Ready;
            }
            else
            {
                State = DataState.None;
            }
        }
    }
}
