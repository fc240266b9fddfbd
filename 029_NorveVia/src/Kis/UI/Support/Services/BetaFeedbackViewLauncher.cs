/*
 * Opens views in the beta feedback window. Each method forwards its request to
 * NavigationInBetaFeedbackWindow with a fixed view type: the report form, the gathered-data list
 * or the privacy policy.
 */
namespace NorveVia.Kis.UI.Support.Services
{
    using System;
    using NorveVia.Kis.UI.Support.View;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Platform.Services.ViewNavigation;
    public sealed class BetaFeedbackViewLauncher : IBetaFeedbackViewLauncher
    {
        public BetaFeedbackViewLauncher(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));

            _container = container;
            // Each Lazy wraps the container's Resolve method group, so nothing is resolved until
            // Value is first read. Later reads reuse that first instance, so every show request
            // goes through the same navigator.
            _windowLauncher = new(container.Resolve<WindowLauncher>);
            _navigationInFeedbackWindow = new(container.Resolve<NavigationInBetaFeedbackWindow>);
        }

        public void ShowFeedbackReportWindow()
        {
            _navigationInFeedbackWindow.Value.ShowInFeedbackWindow<SendBetaFeedbackView>();
        }

        public void ShowFeedbackTraceList()
        {
            _navigationInFeedbackWindow.Value.ShowInFeedbackWindow<GatheredFeedbackDataView>();
        }

        public void ShowSupportPrivacyPolicy()
        {
            _navigationInFeedbackWindow.Value.ShowInFeedbackWindow<PrivacyPolicyView>();
        }

        private readonly IUnityContainer                   _container;
        private readonly Lazy<WindowLauncher>              _windowLauncher;
        private readonly Lazy<NavigationInBetaFeedbackWindow> _navigationInFeedbackWindow;
    }
}
