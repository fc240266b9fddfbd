/*
 * Turns cumulative download and upload byte counters, sampled by repeated UpdateSpeed calls, into
 * per-second speeds, a combined speed, a four-step usage level and an activity flag. A speed needs
 * two samples, because the first call only records the counters as a baseline. Each speed setter
 * raises notifications for the combined speed and the level, but raises HasNetworkActivity only
 * when that flag flips.
 */
using System;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity
{
    public class ProcessNetworkInfo : BaseViewModel
    {
        /// <summary>
        /// MinValue means no sample has been taken yet; UpdateSpeed checks it with IsValid to
        /// decide whether there is an interval to measure.
        /// </summary>
        private DateTime _lastUpdateTime = DateTime.MinValue;
        private ulong    _downloadedBytes;
        private ulong    _uploadedBytes;
        private ulong    _downloadSpeedBytesPerSec;
        private ulong    _uploadSpeedBytesPerSec;

        public ulong DownloadedBytes
        {
            get => _downloadedBytes;
            private set
            {
                _downloadedBytes = value;
                RaisePropertyChanged(nameof(DownloadedBytes));
            }
        }

        public ulong UploadedBytes
        {
            get => _uploadedBytes;
            private set
            {
                _uploadedBytes = value;
                RaisePropertyChanged(nameof(UploadedBytes));
            }
        }

        public ulong DownloadSpeedBytesPerSec
        {
            get => _downloadSpeedBytesPerSec;
            private set
            {
                // The old flag is read before the store so its notification fires only on a flip;
                // for example, going from 0 to 500 raises it, while going from 500 to 800 does
                // not.
                bool oldHasNetworkActivity = HasNetworkActivity;

                _downloadSpeedBytesPerSec = value;

                RaisePropertyChanged(nameof(DownloadSpeedBytesPerSec));
                RaisePropertyChanged(nameof(TotalSpeedBytesPerSec));
                RaisePropertyChanged(nameof(NetworkUsageLevel));

                if (oldHasNetworkActivity != HasNetworkActivity)
                {
                    RaisePropertyChanged(nameof(HasNetworkActivity));
                }
            }
        }

        public ulong UploadSpeedBytesPerSec
        {
            get => _uploadSpeedBytesPerSec;
            private set
            {
                bool oldHasNetworkActivity = HasNetworkActivity;

                _uploadSpeedBytesPerSec = value;

                RaisePropertyChanged(nameof(UploadSpeedBytesPerSec));
                RaisePropertyChanged(nameof(TotalSpeedBytesPerSec));
                RaisePropertyChanged(nameof(NetworkUsageLevel));

                if (oldHasNetworkActivity != HasNetworkActivity)
                {
                    RaisePropertyChanged(nameof(HasNetworkActivity));
                }
            }
        }

        public ulong TotalSpeedBytesPerSec => DownloadSpeedBytesPerSec + UploadSpeedBytesPerSec;

        public UsageLevel NetworkUsageLevel
        {
            get
            {
                // Thresholds are in bytes per second: for example, 2000 is Medium, exactly 1024 is
                // Low and 0 is Unused.
                return TotalSpeedBytesPerSec switch
                {
                    > 1048576 => UsageLevel.High,
                    > 1024    => UsageLevel.Medium,
                    > 0       => UsageLevel.Low,
                    _         => UsageLevel.Unused
                };
            }
        }

        public bool HasNetworkActivity => TotalSpeedBytesPerSec != 0;


        public void ResetSpeed()
        {
            // The assignment runs through both setters, so each raises its notifications; the
            // counters and the last sample time are kept, so the next UpdateSpeed still measures
            // from the last sample.
            DownloadSpeedBytesPerSec = UploadSpeedBytesPerSec = 0;
        }

        public void UpdateSpeed(ulong downloadedBytes, ulong uploadedBytes)
        {
            // Elapsed seconds since the previous call, or 0 on the first call.
            double timePassed = _lastUpdateTime.IsValid()
                                   ? (DateTime.Now - _lastUpdateTime).TotalSeconds
                                   : 0;

            if (timePassed > 0)
            {
                // A counter below the stored one leaves that speed at its previous value, but the
                // counter is still replaced, so the next interval is measured from it; for
                // example, 10000 then 15000 bytes two seconds apart gives 2500 bytes per second.
                if (downloadedBytes >= DownloadedBytes)
                {
                    DownloadSpeedBytesPerSec = (ulong)((downloadedBytes - DownloadedBytes) / timePassed);
                }

                DownloadedBytes = downloadedBytes;

                if (uploadedBytes >= UploadedBytes)
                {
                    UploadSpeedBytesPerSec = (ulong)((uploadedBytes - UploadedBytes) / timePassed);
                }

                UploadedBytes = uploadedBytes;
            }
            else
            {
                // With no usable interval, each speed keeps its previous value, and the
                // counter is recorded as the baseline.
                DownloadedBytes = downloadedBytes;
                UploadedBytes   = uploadedBytes;
            }

            // Stamped after both counters are stored, whether or not a speed was computed, so
            // every call starts a new interval.
            _lastUpdateTime = DateTime.Now;
        }
    }
}
