/*
 * Turns a detailed license-parameters-changed notification into showing the parameters-changed
 * window. Only the event type taken from the notification is passed on to the navigator.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public sealed class LicenseParametersChangedHandler : UiNotificationContentHandler<LicenseParametersChangedDetailedEvent>
    {
        private readonly ViewNavigator _viewNavigator;

        public LicenseParametersChangedHandler(ViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            _viewNavigator = viewNavigator;
        }

        protected override bool ProcessNotification(string tag, LicenseParametersChangedDetailedEvent detailedEvent, IUnknownInterface ipmContent)
        {
            // The tag and raw content are not used; the navigator gets only the event type, which
            // then selects the notification's view model.
            _viewNavigator.ShowLicenseParametersChangedNotification(detailedEvent.EventType);
            return true;
        }
    }
}
