/*
 * Drives one feedback panel that is bound to a fixed trigger. The panel is visible only while the
 * service's active trigger equals that trigger. Visibility starts from the service's current
 * active trigger and then follows each active-trigger change event. Closing the panel hides it and
 * records the feedback as canceled. The detail command only forwards to the service, which raises
 * its own event.
 */
using System.Windows.Input;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Ksde.UI.Feedback.ViewModel
{
    public sealed class VpnFeedbackPanelViewModel : BaseViewModel
    {
        private readonly VpnFeedbackService _feedbackService;

        private bool _isShowPanel;

        public VpnFeedbackPanelViewModel(VpnFeedbackTrigger trigger, VpnFeedbackService feedbackService)
        {
            _feedbackService = Guard.EnsureArgumentIsNotNull(feedbackService);
            Guard.Assert(trigger != VpnFeedbackTrigger.Undefined && trigger < VpnFeedbackTrigger.EnumValidValuesCount);
            Trigger = trigger;

            ShowFeedbackDetailCommand = new DelegateCommand(_feedbackService.ShowFeedbackDetail);
            ClosePanelCommand = new DelegateCommand(OnPanelClosed);

            // The field is set directly, so no change notification is raised during construction.
            _isShowPanel = _feedbackService.GetActiveTrigger() == Trigger;
            SubscribeToActiveTriggerChanged(feedbackService);
        }

        public bool IsShowPanel
        {
            get => _isShowPanel;
            set
            {
                // Notification is raised only on a real change, so repeated events with the same
                // result stay silent.
                if (_isShowPanel != value)
                {
                    _isShowPanel = value;
                    RaisePropertyChanged(nameof(IsShowPanel));
                }
            }
        }

        public VpnFeedbackTrigger Trigger { get; }

        public ICommand ShowFeedbackDetailCommand { get; }

        public ICommand ClosePanelCommand { get; }

        private void OnPanelClosed()
        {
            // The panel is hidden on the UI thread before the controller records the cancel.
            Executers.InUiSync(() => IsShowPanel = false);
            _feedbackService.MarkFeedbackCanceled(Trigger);
        }

        private void SubscribeToActiveTriggerChanged(VpnFeedbackService feedbackService)
        {
            // The wrapped handler is given a callback that removes it from the same event.
            feedbackService.EventsSubscription.OnActiveTriggerChangedEvent += WeakEventHandler.Wrap<VpnFeedbackTriggerEvents.OnActiveTriggerChangedHandler>(
                OnActiveTriggerChanged,
                handler => feedbackService.EventsSubscription.OnActiveTriggerChangedEvent -= handler);
        }

        private void OnActiveTriggerChanged(VpnFeedbackTrigger newActiveTrigger)
        {
            // For example, a panel for SecureTransfer hides when the active trigger becomes
            // FavouriteSummary and shows again when it returns to SecureTransfer.
            Executers.InUiSync(() => IsShowPanel = newActiveTrigger == Trigger);
        }
    }
}
