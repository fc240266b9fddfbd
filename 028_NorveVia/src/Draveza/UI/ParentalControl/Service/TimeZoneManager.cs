/*
 * Wraps two native parental-control services, each resolved lazily on first use. One checks
 * whether the parental-control time zone matches the system one and syncs it if not. The other
 * records whether the user must be warned that a time-zone change reset usage statistics. That
 * warning flag is read once and cached. Setting it to false marks the warning as shown, saves
 * that, and raises the event.
 */
using System;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using static NorveVia.Kis.UI.ParentalControl.Service.ParCtrlTrace;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public class TimeZoneManager
    {
        /// <summary>
        /// Starts with an empty handler so the setter can raise it without a null check.
        /// </summary>
        public event EventHandler UserNotifiedAboutResetingOfUsageStatisticsEvent = (o, e) => { };

        private readonly Lazy<IParentalControlLocalTimeZoneManager> _timeZoneManager;
        private readonly Lazy<IParentalControlLocalTimeZoneHistory> _timeZoneHistory;
        private bool? _shouldNotifyAboutResetingOfUsageStatistics;

        public TimeZoneManager(Func<IParentalControlLocalTimeZoneManager> timeZoneManager, Func<IParentalControlLocalTimeZoneHistory> timeZoneHistory)
        {
            Guard.ArgumentIsNotNull(timeZoneManager, nameof(timeZoneManager));
            Guard.ArgumentIsNotNull(timeZoneHistory, nameof(timeZoneHistory));

            // The factory runs on the first Value access, not here, so a null service fails this
            // guard at that later point.
            _timeZoneManager = new(() => {
                var manager = timeZoneManager();
                Guard.IsNotNull(manager, "Failed to resolve IParentalControlLocalTimeZoneManager");

                return manager;
            });

            _timeZoneHistory = new(() => {
                var history = timeZoneHistory();
                Guard.IsNotNull(history, "Failed to resolve IParentalControlLocalTimeZoneHistory");

                return history;
            });
        }

        public void SynchronizeCachedTimeZoneIfNecessary()
        {
            
            // Starts as true, so no sync happens unless the native call sets it to false.
            var isTimeZoneEqualToSystem = true;
            _timeZoneManager.Value.IsTimeZoneEqualToSystem(ref isTimeZoneEqualToSystem);

            Tracer.TraceInformation($"Parental control time zone {(isTimeZoneEqualToSystem ? "is" : "is not")} is equal to the system one and {(isTimeZoneEqualToSystem ? "will not" : "will")} be syncronized.");

            if (!isTimeZoneEqualToSystem)
            {
                _timeZoneManager.Value.SynchronizeWithSystemTimeZone();
            }
        }

        public bool ShouldNotifyAboutResetingOfUsageStatistics
        {
            get
            {
                // Only the first read asks the history service; later reads return the cached
                // value.
                if (!_shouldNotifyAboutResetingOfUsageStatistics.HasValue)
                {
                    var shouldNotify = false;
                    _timeZoneHistory.Value.ShouldNotifyAboutStatisticsReset(ref shouldNotify);

                    Tracer.TraceInformation($"Should {(shouldNotify ? "show" : "not show")} warning about reseting of usage statistics due to time zone changing");

                    _shouldNotifyAboutResetingOfUsageStatistics = shouldNotify;
                }

                return _shouldNotifyAboutResetingOfUsageStatistics.Value;
            }

            set
            {
                // Only false is accepted, so the warning can be dismissed but never brought back
                // from here.
                Guard.Assert(!value, "Restoring warning from UI is not supported");

                // If the cache already holds false, this returns early, so the history is not
                // written again and the event is not raised twice.
                if (_shouldNotifyAboutResetingOfUsageStatistics.HasValue && !_shouldNotifyAboutResetingOfUsageStatistics.Value)
                {
                    return;
                }

                Tracer.TraceInformation("Warning about reseting of usage statistics is shown");

                _shouldNotifyAboutResetingOfUsageStatistics = false;
                _timeZoneHistory.Value.SetNotifiedAboutStatisticsReset();

                UserNotifiedAboutResetingOfUsageStatisticsEvent(this, EventArgs.Empty);
            }
        }
    }
}
