/*
 * Shows the progress of a VPN client download. Activate subscribes to the download events'
 * progress reports and Deactivate removes that handler, so only reports that arrive between the
 * two calls change this view model. Each report is applied inside InUiAsync rather than on the
 * thread that raised the event, and it copies the byte counts and remaining time into bindable
 * properties. Two flags mark a report's size or time as unusable, and DownloadProgressInfoIsValid
 * combines them. CancelCommand, which PrimaryButtonAction also runs, asks the installation service
 * to cancel the download.
 */
using System;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.Vpn.VpnIntegration.ViewModel
{
    public sealed class VpnDownloadingViewModel : BaseViewModel, IActivationAware, IVpnIntegrationViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("VpnIntegration");

        private readonly KsdeDownloadEventsSubscription _downloadEvents;

        private ulong _loadedBytes;
        private ulong _totalBytes;
        private TimeSpan _timeLeft;
        private bool _timeLeftIsNotValid;
        private bool _downloadSizeIsNotValid;

        public VpnDownloadingViewModel(IKsdeInstallationService ksdeInstallationService, KsdeDownloadEventsSubscription downloadEvents)
        {
            Guard.ArgumentIsNotNull(ksdeInstallationService, null, nameof(ksdeInstallationService));
            Guard.ArgumentIsNotNull(downloadEvents, null, nameof(downloadEvents));
            _downloadEvents = downloadEvents;

            CancelCommand = new DelegateCommand(() => ksdeInstallationService.CancelDownload());
        }

        public ulong LoadedBytes
        {
            get => _loadedBytes;
            private set
            {
                // Returning early on an equal value means repeated reports with the same count
                // raise no change notification.
                if (_loadedBytes == value)
                    return;
                _loadedBytes = value;
                RaisePropertyChanged(nameof(LoadedBytes));
            }
        }

        public ulong TotalBytes
        {
            get => _totalBytes;
            private set
            {
                if(_totalBytes == value)
                    return;
                _totalBytes = value;
                RaisePropertyChanged(nameof(TotalBytes));
            }
        }

        public TimeSpan TimeLeft
        {
            get => _timeLeft;
            private set
            {
                if (_timeLeft == value)
                    return;
                _timeLeft = value;
                RaisePropertyChanged(nameof(TimeLeft));
            }
        }

        public bool TimeLeftIsNotValid
        {
            get => _timeLeftIsNotValid;
            private set
            {
                if(_timeLeftIsNotValid == value)
                    return;
                _timeLeftIsNotValid = value;
                RaisePropertyChanged(nameof(TimeLeftIsNotValid));
                // DownloadProgressInfoIsValid is computed from this flag, so bindings to it must
                // be notified as well.
                RaisePropertyChanged(nameof(DownloadProgressInfoIsValid));
            }
        }

        public bool DownloadSizeIsNotValid
        {
            get => _downloadSizeIsNotValid;
            set
            {
                if(_downloadSizeIsNotValid == value)
                    return;
                _downloadSizeIsNotValid = value;
                RaisePropertyChanged(nameof(DownloadSizeIsNotValid));
                // The combined validity also depends on this flag, so it is re-announced here too.
                RaisePropertyChanged(nameof(DownloadProgressInfoIsValid));
            }
        }

        public bool DownloadProgressInfoIsValid => !DownloadSizeIsNotValid && !TimeLeftIsNotValid;

        public DelegateCommand CancelCommand { get; private set; }

        public void Activate()
        {
            Trace.TraceInformation("Activate downloading VPN client page");

            _downloadEvents.ProgressChangedEvent += OnDownloadProgressChanged;
            // Both flags start true, so the progress info reads as invalid until the first report
            // arrives. LoadedBytes, TotalBytes and TimeLeft are not reset, so they keep any values
            // from an earlier activation until that report.
            DownloadSizeIsNotValid = true;
            TimeLeftIsNotValid = true;
        }

        public void Deactivate()
        {
            // If the handler were left attached, the subscription would keep a reference to this
            // view model and keep updating it after deactivation.
            _downloadEvents.ProgressChangedEvent -= OnDownloadProgressChanged;
            Trace.TraceInformation("Deactivate downloading VPN client page");
        }

        public void PrimaryButtonAction()
        {
            CancelCommand.Execute();
        }

        private void OnDownloadProgressChanged(ulong loadedBytes, ulong totalBytes, uint timeLeft)
        {
            InUiAsync(() =>
            {
                // A total of zero marks the size invalid, but both counts are still stored. For
                // example, loaded 1048576 with total 0 sets the flag true and still shows
                // LoadedBytes as 1048576.
                DownloadSizeIsNotValid = totalBytes == 0;
                LoadedBytes = loadedBytes;
                TotalBytes = totalBytes;
                // uint.MaxValue is the marker for an unusable remaining time, and any other value
                // is read as milliseconds. The flag is set first because the next line reads it:
                // 90000 becomes 00:01:30, while uint.MaxValue becomes TimeSpan.Zero.
                TimeLeftIsNotValid = timeLeft == uint.MaxValue;
                TimeLeft = TimeLeftIsNotValid ? TimeSpan.Zero : TimeSpan.FromMilliseconds(timeLeft);
                Trace.TraceInformation($"Downloading VPN client: {LoadedBytes} from {TotalBytes}, remain {TimeLeft}");
            });
        }
    }
}
