using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Ipm.IpmEndOfLicense.Service
{
    /// <summary>
    /// Opens the end-of-licence page for each incoming EndOfLicenseNotification, with its IPM
    /// content where the notification carries one.
    /// </summary>
    public sealed class IpmEndOfLicenseHandler : UiNotificationContentHandler<EndOfLicenseNotification>
    {
        private readonly ViewNavigator _viewNavigator;

        public IpmEndOfLicenseHandler(ViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _viewNavigator = viewNavigator;
        }

        protected override bool ProcessNotification(string tag, EndOfLicenseNotification notification, IUnknownInterface ipmContent)
        {
            var content = ipmContent.TryGetIpmContentOfType<EndOfLicenseNotification>();
            _viewNavigator.ShowIpmEndOfLicensePage(notification, content?.Item2);
            return true;
        }
    }
}
