/*
 * Opens the license activation wizard in the main window. For subscription status updates, it also
 * starts the matching scenario and triggers the update around showing the wizard. The region
 * manager and the navigation service are resolved lazily, on first use rather than at
 * construction. The bypassStartPage flag reaches the wizard as the context of the inner main
 * window region, not as navigation parameters, which are passed as null.
 */
using System;
using NorveVia.Kes.UI.Activation.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.ViewNavigation;
using Prism.Regions;

namespace NorveVia.Kes.UI.Activation.Services
{
    /// <summary>
    /// Provides a method for launching UI for KES activation.
    /// </summary>
    public sealed class KesActivationViewLauncher
    {
        #region constants

        private const string InnerMainWindowRegionName = "InnerMainWindowRegion";

        #endregion

        #region private fields

        private readonly IUnityContainer _container;

        /// <summary>
        /// Lazy defers each Resolve until the first Value access, so the constructor only needs a
        /// non-null container.
        /// </summary>
        private readonly Lazy<IRegionManager> _regionManager;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        #endregion

        #region constructor

        public KesActivationViewLauncher(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container, null, nameof(container));

            _regionManager = new Lazy<IRegionManager>(container.Resolve<IRegionManager>);
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
        }

        #endregion

        #region methods

        public void ShowLicenseActivationWizard(bool bypassStartPage)
        {
            var parameters = new System.Collections.Generic.Dictionary<string, object>
            {
                ["bypassStartPage"] = bypassStartPage
            };

            _navigationInMainWindow.Value.ShowInMainWindow<KesLicenseActivationWizard>(
                parameters: null,
                actionBeforeNavigate: () =>
                {
                    // Runs before navigation, so the region context already holds the flag when
                    // the wizard view arrives. The named region must exist by then.
                    _regionManager.Value.Regions[InnerMainWindowRegionName].Context = parameters;
                },
                actionAfterNavigate: null, showMode: default(ShowViewMode));
        }

        /// <summary>
        /// isPrimary and slotId are passed unchanged to both the context and the controller.
        /// </summary>
        public void ShowLicenseActivationWizardForSubscriptionStatusUpdate(
            bool isPrimary, string slotId)
        {
            // Start the scenario for status update.
            _container.Resolve<KesLicenseActivationContext>()
                .StartSubscriptionStatusUpdateScenario(isPrimary, slotId);

            // The order matters. The context starts the scenario before the wizard appears, the
            // start page is skipped, and the controller is asked to update only after the wizard
            // is shown.
            ShowLicenseActivationWizard(bypassStartPage: true);

            _container.Resolve<KesActivationController>()
                .UpdateSubscriptionStatus(isPrimary, slotId);
        }

        #endregion
    }
}
