/*
 * Reacts to a downgraded-to-free-tier notification by setting a pending flag, closing all
 * secondary windows, opening the account page with an empty purchase scenario, and then raising
 * DowngradedToFreeTier. The flag stays set until UserWasInformed clears it, so a view shown later
 * can still check ShouldShowNotification and tell the user.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;
using System;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public sealed class LicenseNotificationsDispatcher : UiNotificationContentHandler<DowngradedToFreeTierNotification>
    {
        /// <summary>
        /// Starting from an empty delegate means the event can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler DowngradedToFreeTier = EmptyDelegate.For<EventHandler>();

        private readonly ViewNavigator _viewNavigator;
        private readonly VisibleViewsController _visibleViewsController;

        public LicenseNotificationsDispatcher(ViewNavigator viewNavigator, VisibleViewsController visibleViewsController)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(visibleViewsController, nameof(visibleViewsController));

            _viewNavigator = viewNavigator;
            _visibleViewsController = visibleViewsController;

            Trace.TraceInformation("DowngradedToFreeTierNotification handler created");
        }

        /// <summary>
        /// The notification's content is not read; its arrival alone starts the downgrade handling.
        /// </summary>
        protected override bool ProcessNotification(string tag, DowngradedToFreeTierNotification notification, IUnknownInterface ipmContent)
        {
            OnDowngradedToFreeTier();
            return true;
        }

        public bool ShouldShowNotification { get; private set; }

        public void UserWasInformed()
        {
            ShouldShowNotification = false;
            Trace.TraceInformation("LicenseNotificationsDispatcher UserWasInformed");
        }

        private void OnDowngradedToFreeTier()
        {
            // The flag is set before navigating and raising the event, so the account page and
            // subscribers already see ShouldShowNotification as true.
            ShouldShowNotification = true;

            _visibleViewsController.CloseAllSecondaryWindows();
            _viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance);

            Trace.TraceInformation("DowngradedToFreeTier event");
            DowngradedToFreeTier(this, EventArgs.Empty);
        }
    }
}
