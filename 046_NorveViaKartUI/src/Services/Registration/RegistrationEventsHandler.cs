/*
 * Reacts to two registration events from the native subscription. A resend event opens the
 * background registration window. A show event raises an activation notification instead of
 * opening a window. Both handlers are attached in the constructor and never detached in this code,
 * so the subscription keeps this object reachable while it holds the delegates.
 */
using NorveVia.Kart.UI.Services.Notifications;
using NorveVia.Kart.UI.Services.ViewNavigation;
using NorveVia.Kart.UI.Tracing;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Services.Registration
{
    public sealed class RegistrationEventsHandler : BaseLogic
    {
        private readonly ViewNavigator _viewNavigator;
        private readonly INotificationsController _notificationsController;
        private readonly RegistrationEventsSubscription _registrationEvents;

        public RegistrationEventsHandler(ViewNavigator viewNavigator, INotificationsController notificationsController, RegistrationEventsSubscription registrationEvents) :
            base(TraceComponents.Registration)
        {
            _viewNavigator = viewNavigator.EnsureArgumentIsNotNull(nameof(viewNavigator));
            _notificationsController = notificationsController.EnsureArgumentIsNotNull(nameof(notificationsController));
            _registrationEvents = registrationEvents.EnsureArgumentIsNotNull(nameof(registrationEvents));

            // All three dependencies are checked before subscribing, so the handlers cannot run
            // with null fields. Events raised before construction are not seen.
            _registrationEvents.OnNeedToResendRegistrationFormEvent += OnNeedToResendRegistrationForm;
            _registrationEvents.OnNeedToShowRegistrationFormEvent += OnNeedToShowRegistrationForm;
        }

        private void OnNeedToResendRegistrationForm()
        {
            Tracer.TraceMethodInfo("Handling event: OnNeedToResendRegistrationFormEvent");
            _viewNavigator.ShowBackgroundRegistrationWindow();
        }

        private void OnNeedToShowRegistrationForm()
        {
            Tracer.TraceMethodInfo("Handling event: OnNeedToShowRegistrationFormEvent");
            _notificationsController.ShowNotification(NotificationType.Activate);
        }
    }
}
