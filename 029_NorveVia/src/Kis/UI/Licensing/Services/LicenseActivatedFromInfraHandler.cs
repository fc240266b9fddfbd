/*
 * Responds to a LicenseActivatedFromInfraNotification by asking the injected ViewNavigator to show
 * the matching notification view. The navigator, set once in the constructor, is the only state.
 */
namespace NorveVia.Kis.UI.Licensing.Services
{
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
    using NorveVia.UI.Core.Shared.Ipm;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Handler for LicenseActivatedFromInfraNotification.
    /// </summary>
    public sealed class LicenseActivatedFromInfraHandler : UiNotificationContentHandler<LicenseActivatedFromInfraNotification>
    {
        private readonly ViewNavigator _viewNavigator;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseActivatedFromInfraHandler"/> class.
        /// </summary>
        /// <param name="viewNavigator">viewNavigator.</param>
        public LicenseActivatedFromInfraHandler(ViewNavigator viewNavigator)
        {
            // Rejecting null here lets ProcessNotification use the navigator without a check.
            Guard.ArgumentIsNotNull(viewNavigator);
            this._viewNavigator = viewNavigator;
        }

        /// <summary>
        /// The tag, the event details and the IPM content are not read, so every notification of
        /// this type shows the same view.
        /// </summary>
        protected override bool ProcessNotification(string tag, LicenseActivatedFromInfraNotification detailedEvent, IUnknownInterface ipmContent)
        {
            this._viewNavigator.ShowLicenseActivatedFromInfraNotification();
            // Returns true whatever the notification holds.
            return true;
        }
    }
}
