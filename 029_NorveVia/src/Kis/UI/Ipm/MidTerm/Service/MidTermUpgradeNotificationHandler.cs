/*
 * Shows mid-term upgrade notifications: the base handler passes each notification in, and this
 * handler forwards it to the view navigator together with any matching content found on the
 * accompanying interface.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using MidTermUpgradeNotification = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.MidTermUpgrade;

namespace NorveVia.Kis.UI.Ipm.MidTerm.Service
{
    public sealed class MidTermUpgradeNotificationHandler :
            UiNotificationContentHandler<MidTermUpgradeNotification>
    {
        private readonly ViewNavigator _viewNavigator;

        public MidTermUpgradeNotificationHandler(ViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
            _viewNavigator = viewNavigator;
        }

        protected override bool ProcessNotification(string tag, MidTermUpgradeNotification notification, IUnknownInterface ipmContent)
        {
            // When no matching content is found, this yields null and the navigator receives null
            // content instead of failing.
            var content = ipmContent.TryGetIpmContentOfType<MidTermUpgradeNotification>();
            _viewNavigator.ShowMidTermUpgradeNotification(notification, content?.Item2);
            // Reports success whether or not the extra content was found.
            return true;
        }
    }
}
