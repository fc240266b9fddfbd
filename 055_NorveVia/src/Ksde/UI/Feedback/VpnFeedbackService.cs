/*
 * Thin facade over the feedback controller. The trigger counter calls and the mark calls pass
 * straight through and return the controller's bool result, and the active trigger is read from
 * the controller on each call. The service also holds the trigger events subscription that panel
 * view models listen to. It raises ShowFeedbackDetailHandler when a panel asks for the detail
 * view.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Feedback
{
    public sealed class VpnFeedbackService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Feedback);

        private readonly IVpnFeedbackController _feedbackController;

        public VpnFeedbackService(
            IVpnFeedbackController feedbackController,
            VpnFeedbackTriggerEventsSubscription eventsSubscription)
        {
            _feedbackController = Guard.EnsureArgumentIsNotNull(feedbackController);
            EventsSubscription = Guard.EnsureArgumentIsNotNull(eventsSubscription);
        }

        /// <summary>
        /// The event starts with an empty delegate, so raising it with no outside subscribers does
        /// nothing rather than fail.
        /// </summary>
        public event EventHandler ShowFeedbackDetailHandler = EmptyDelegate.For<EventHandler>();

        public VpnFeedbackTriggerEventsSubscription EventsSubscription { get; }

        public bool IncrementTrigger(VpnFeedbackTrigger trigger) => _feedbackController.IncrementTrigger(trigger);

        public bool DecrementTrigger(VpnFeedbackTrigger trigger) => _feedbackController.DecrementTrigger(trigger);

        public bool MarkFeedbackCompleted(VpnFeedbackTrigger trigger) => _feedbackController.MarkFeedbackCompleted(trigger);

        public bool MarkFeedbackCanceled(VpnFeedbackTrigger trigger) => _feedbackController.MarkFeedbackCanceled(trigger);

        public VpnFeedbackTrigger GetActiveTrigger() => _feedbackController.GetActiveTrigger();

        public void ShowFeedbackDetail()
        {
            Tracer.TraceInformation("Showing details view");
            // The service itself is the sender, and no data travels with the event.
            ShowFeedbackDetailHandler?.Invoke(this, EventArgs.Empty);
        }
    }
}
