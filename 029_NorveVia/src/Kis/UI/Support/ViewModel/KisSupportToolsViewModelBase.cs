/*
 * Adds a remove-all-traces flow on top of the shared support-tools view model. One command raises
 * a confirmation interaction. A second command runs the deletion through InTpAsync.
 * TraceDeletionState lets the view follow the flow from WaitingForConfirmation through Confirmed
 * and InProgress to Succeeded or Failed. The confirmation command is enabled only while
 * IsAnyTracesRunning is false, and is re-evaluated when the trace channel changes or, between
 * Activate and Deactivate, when the error reporting service's sending context changes.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.ErrorReporting;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Views.Support.ViewModel;

namespace NorveVia.Kis.UI.Support.ViewModel
{
    public abstract class KisSupportToolsViewModelBase : SupportToolsViewModelBase, IActivationAware
    {
        private readonly ErrorReportingService _errorReportingService;
        private TraceDeletionState _traceDeletionState;

        protected KisSupportToolsViewModelBase(IPlatformSettingsManager settingsManager,
                                               ISettingsSavedNotifier settingsSavedNotifier,
                                               TraceControlService traceControlService,
                                               ErrorReportingService errorReportingService,
                                               ProductType productType)
            : base(settingsManager, settingsSavedNotifier, traceControlService, productType)
        {
            _errorReportingService = errorReportingService;
            // The predicate reads base-class state, so bound controls pick up a new value only
            // after RaiseCanExecuteChanged, which RaiseTraceChannelChanged and
            // UpdateSendingContext call.
            ShowRemoveAllTracesConfirmationDialogCommand = new ObservableCommand(ShowRemoveAllTracesConfirmation,
                                                                                 () => !IsAnyTracesRunning);
            RemoveAllTracesCommand = new DelegateCommand(RemoveAllTraces);

            ConfirmRemoveAllTracesRequest = new InteractionRequest();
        }

        public ObservableCommand ShowRemoveAllTracesConfirmationDialogCommand { get; }

        public ICommand RemoveAllTracesCommand { get; }

        public InteractionRequest ConfirmRemoveAllTracesRequest { get; }

        public TraceDeletionState TraceDeletionState
        {
            get
            {
                return _traceDeletionState;
            }
            set
            {
                // Setting the same state again raises no PropertyChanged, so bindings see each
                // transition once.
                if (_traceDeletionState == value) return;
                _traceDeletionState = value;
                RaisePropertyChanged(nameof(TraceDeletionState));
            }
        }

        #region IActivationAware Implementation

        public void Activate()
        {
            _errorReportingService.SendingContextChanged += UpdateSendingContext;
            // Runs the handler immediately so command availability matches the current context
            // instead of waiting for the first change event.
            UpdateSendingContext(_errorReportingService.SendingContext);
        }

        public void Deactivate()
        {
            // Detaching here keeps the service from calling into this view model while it is
            // inactive; each Activate adds one subscription, so calls must stay paired.
            _errorReportingService.SendingContextChanged -= UpdateSendingContext;
        }

        #endregion

        protected override void RaiseTraceChannelChanged()
        {
            base.RaiseTraceChannelChanged();
            ShowRemoveAllTracesConfirmationDialogCommand.RaiseCanExecuteChanged();
        }

        private void UpdateSendingContext(SendingContext context)
        {
            // The context value is not used; any change only re-runs the enable check.
            ShowRemoveAllTracesConfirmationDialogCommand.RaiseCanExecuteChanged();
        }

        private void ShowRemoveAllTracesConfirmation()
        {
            // While a confirmation is already open, a repeated command does nothing and leaves the
            // state untouched.
            if (!ConfirmRemoveAllTracesRequest.IsRaised)
            {
                TraceDeletionState = TraceDeletionState.WaitingForConfirmation;
                ConfirmRemoveAllTracesRequest.Raise(this);
            }
        }

        private void RemoveAllTraces()
        {
            // Confirmed is written before the work starts, so the delayed check below can tell
            // whether a final state has since replaced it.
            TraceDeletionState = TraceDeletionState.Confirmed;
            Task deletionTask = InTpAsync(() =>
            {
                bool result = _errorReportingService.DeleteTraces();
                if (!result)
                {
                    Trace.TraceError("Failed to remove traces");
                }
                // Succeeded or Failed is the final state, set inside the InTpAsync delegate once
                // DeleteTraces returns.
                TraceDeletionState = result
                    ? TraceDeletionState.Succeeded
                    : TraceDeletionState.Failed;
            });
            // Shows progress only when deletion is still running after 200 ms, so a quick deletion
            // goes straight from Confirmed to Succeeded or Failed without flashing a progress state.
            InUiAsync(() =>
            {
                // Both conditions stop a finished deletion from being moved back to InProgress: a
                // 50 ms deletion has already set Succeeded or Failed when the check runs, while
                // one still running at 200 ms shows InProgress until its final state.
                if (!deletionTask.IsCompleted && TraceDeletionState == TraceDeletionState.Confirmed)
                {
                    TraceDeletionState = TraceDeletionState.InProgress;
                }
            }, delay: TimeSpan.FromMilliseconds(200));
        }
    }
}
