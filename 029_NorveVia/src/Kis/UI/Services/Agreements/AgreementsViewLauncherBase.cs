namespace NorveVia.Kis.UI.Services.Agreements
{
    using System;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.Settings.View.Additional.AdditionalProtectionSettings;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// The agreement pages that open inside the main window. The cloud protection pages are the
    /// reputation network's statement, shown on the same page as the KSN agreement.
    /// </summary>
    public abstract class AgreementsViewLauncherBase
    {
        protected readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        protected AgreementsViewLauncherBase(Lazy<NavigationInMainWindow> navigationInMainWindow)
        {
            Guard.ArgumentIsNotNull(navigationInMainWindow, null, "navigationInMainWindow");

            _navigationInMainWindow = navigationInMainWindow;
        }

        public void ShowCloudDescription()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<FeedbackAgreementKSN>();
        }

        public void ShowCloudProtection()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<FeedbackAgreementKSN>();
        }
    }
}
