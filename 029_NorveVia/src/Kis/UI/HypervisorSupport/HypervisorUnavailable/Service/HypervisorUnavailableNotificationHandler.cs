/*
 * Reacts to hypervisor-unavailable UI notifications by passing each one to the view navigator
 * supplied at construction, which shows it.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HypervisorSupport.HypervisorUnavailable.Service
{
    public sealed class HypervisorUnavailableNotificationHandler : UiNotificationContentHandler<HypervisorUnavailableUiNotification>
    {
        private readonly ViewNavigator _viewNavigator;

        public HypervisorUnavailableNotificationHandler(ViewNavigator viewNavigator)
        {
            // Rejecting a null navigator here lets ProcessNotification call it without a check.
            Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
            _viewNavigator = viewNavigator;
        }

        protected override bool ProcessNotification(string tag, HypervisorUnavailableUiNotification notification, IUnknownInterface ipmContent)
        {
            _viewNavigator.ShowHypervisorUnavailableNotification(notification);

            // Returns true for every notification; the tag and ipmContent are never read.
            return true;
        }
    }
}
