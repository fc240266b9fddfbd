/*
 * Builds the health-history view for one drive. The constructor reads the model, serial number and
 * volumes synchronously. It then immediately starts a worker task that fetches the history, logs
 * each reading and, if there are any, reduces them to one reading per day over the last year. The
 * result goes to the UI thread, which either fills HistoryData and FirstDate and sets State to
 * Ready, or, with no readings, chooses between None and NotStarted. State starts as Loading
 * through its field initializer, and the work begins without any activation call.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Log;
using System;
using System.Text;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Threading.Executing;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel
{
    [UiEventStatistics]
    public sealed class HardDriveHealthMonitorHistoryViewModel : BaseViewModel
    {
        public const string SelectDiskInfo = "driveId";
        private static readonly ComponentTracer Trace = ComponentTracer.Get("HardDriveMonitor");

        private DateTime _firstDate;
        private ObservableCollection<DriveHealthHistoryItem> _historyData;
        private HistoryDataState _state = HistoryDataState.Loading;

        public HardDriveHealthMonitorHistoryViewModel(IDriveHealthMonitor driveHealthMonitor,
            ProductUrlProvider urlProvider, string driveId, ProductType productType)
        {
            Guard.ArgumentIsNotNull(driveHealthMonitor, nameof(driveHealthMonitor));
            Guard.ArgumentIsNotNull(urlProvider, nameof(urlProvider));
            // The drive id is checked only for null here, and it is captured by both the worker
            // task and the UI continuation.
            Guard.ArgumentIsNotNull(driveId, nameof(driveId));

            ProductType = productType;
           
            OpenKbArticle = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.HardDriveMonitorHelpLink()));

            driveHealthMonitor.GetDriveInformation(driveId, out var driveCommonInfo);
            DeviceModel = driveCommonInfo.DeviceModel;
            SerialNumber = driveCommonInfo.SerialNumber;
            Volumes = new ObservableCollection<HardDriveVolume>(driveCommonInfo.Volumes.Select(HardDriveVolume.FromVolume));

            // Called last, so the view already has its drive details before the history arrives.
            InitializeHistoryData(driveHealthMonitor, driveId);
        }

        private void InitializeHistoryData(IDriveHealthMonitor driveHealthMonitor, string driveId)
        {
            Task.Factory.StartNew(() =>
            {
                var driveHealthHistory = driveHealthMonitor.GetDriveHealthHistory(driveId);

                var stringBuilder = new StringBuilder();
                foreach (var item in driveHealthHistory)
                {
                    // Every reading is appended to one log string, so the trace line grows with
                    // the length of the history.
                    stringBuilder.Append($"Date: {item.Timestamp}, Health: {item.Health};");
                }

                Trace.TraceInformation($"HardDriveHistoryInfo: Model:{driveId}, Data:{stringBuilder.ToString()}");

                // The check is needed because LinearizeHistoryData calls Last(), which throws on
                // an empty list.
                if (driveHealthHistory.Any())
                {
                    driveHealthHistory = LinearizeHistoryData(driveHealthHistory);
                }

                return driveHealthHistory;
            })
            .ContinueOnUi(historyItems =>
            {
                if (historyItems.Any())
                {
                    HistoryData = new ObservableCollection<DriveHealthHistoryItem>(historyItems);
                    // After linearizing, this is midnight of the first day in the list, not the
                    // time of the original reading.
                    FirstDate = HistoryData.First().Timestamp;
                    State = HistoryDataState.Ready;
                }
                else
                {
                    // This monitor call runs on the UI thread, not on the worker task.
                    var hasRunScan = driveHealthMonitor.HasPerformedScheduledScan();

                    Trace.TraceInformation($"HardDriveHistoryInfo: DriveId:{driveId} HasRunScan:{hasRunScan}");

                    // No readings after a scheduled scan shows None. No scan yet shows NotStarted.
                    State = hasRunScan ? HistoryDataState.None : HistoryDataState.NotStarted;
                }
            });
        }

        public ObservableCollection<HardDriveVolume> Volumes { get; private set; }

        public ProductType ProductType { get; private set; }

        public string DeviceModel { get; private set; }

        public string SerialNumber { get; private set; }

        public ICommand OpenKbArticle { get; private set; }

        public ObservableCollection<DriveHealthHistoryItem> HistoryData
        {
            get => _historyData;

            // Raises on every assignment, and is assigned only on the Ready path.
            private set
            {
                _historyData = value;
                RaisePropertyChanged(nameof(HistoryData));
            }
        }

        public DateTime FirstDate
        {
            get => _firstDate;

            private set
            {
                _firstDate = value;
                RaisePropertyChanged(nameof(FirstDate));
            }
        }

        public HistoryDataState State
        {
            get => _state;
            private set
            {
                _state = value;
                RaisePropertyChanged(nameof(State));
            }
        }

        /// <summary>
        /// The window ends at the last item's timestamp, whatever order the list is in. The start
        /// is one year earlier plus one day, at the same time of day. For example, if the last
        /// reading is at 12:00, a reading at 09:00 on the first day of the window is dropped, while
        /// one at 15:00 is kept.
        /// </summary>
        private static IList<DriveHealthHistoryItem> LinearizeHistoryData(IList<DriveHealthHistoryItem> historyData)
        {
            var lastDate = historyData.Last().Timestamp;
            var minDate = lastDate.AddYears(-1).AddDays(1);

            // Readings are grouped by calendar date, and the latest reading of each day wins.
            // Three readings on one day at 08:00, 14:00 and 20:00 with health 90, 88 and 87 become
            // one item at midnight with health 87. Groups keep the order of each day's first
            // appearance in the input, and only Health and Timestamp are copied into the new
            // items.
            historyData = historyData.Where(hi => hi.Timestamp >= minDate)
                .GroupBy(hd => hd.Timestamp.Date)
                .Select(s => s.OrderByDescending(sd => sd.Timestamp).First())
                .Select(hd => new DriveHealthHistoryItem() { Health = hd.Health, Timestamp = hd.Timestamp.Date }).ToList();       
           
            return historyData;
        }
    }
}
