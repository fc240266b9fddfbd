/*
 * Shows a warning that usage statistics were reset, driven by a flag held on the time zone
 * manager. The view runs ReadyForShowingWarnings when it can display warnings. That calls
 * ShowIfNessesary, which copies the flag, clears it on the manager and raises the interaction
 * request. CloseCommand closes the same request.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports
{
    public sealed class ResetingOfUsageStatisticsWarningViewModel : BaseViewModel
    {
        private readonly TimeZoneManager _timeZoneManager;

        public ResetingOfUsageStatisticsWarningViewModel(TimeZoneManager timeZoneManager)
        {
            timeZoneManager.ArgumentIsNotNull(nameof(timeZoneManager));
            _timeZoneManager = timeZoneManager;
            Notification = new InteractionRequest();
            CloseCommand = new DelegateCommand(Close);
            ReadyForShowingWarnings = new DelegateCommand(ShowIfNessesary);
        }

        public bool ShouldNotifyAboutResetingOfUsageStatistics { get; private set; }
        public InteractionRequest Notification { get; private set; }
        public ICommand ReadyForShowingWarnings { get; private set; }
        public ICommand CloseCommand { get; private set; }

        /// <summary>
        /// Does nothing visible when the manager's flag is false, though the local property is
        /// still refreshed to false.
        /// </summary>
        public void ShowIfNessesary()
        {
            ShouldNotifyAboutResetingOfUsageStatistics = _timeZoneManager.ShouldNotifyAboutResetingOfUsageStatistics;
            if (ShouldNotifyAboutResetingOfUsageStatistics)
            {
                // The flag is cleared on the manager before raising, so a later call reads false
                // and the warning is not shown again. The local property keeps the true value just
                // read.
                _timeZoneManager.ShouldNotifyAboutResetingOfUsageStatistics = false;
                ParCtrlTrace.Tracer.TraceInformation("Showing warning about reseting of usage statistics");
                Notification.Raise();
            }
        }

        public void Close()
        {
            ParCtrlTrace.Tracer.TraceInformation("Request closing of warning about reseting of usage statistics");
            Notification.Close();
        }
    }
}
