/*
 * Prepares parental control state once parental control is available: fills default schedule
 * values for the current user's settings, widens password protection when parental control is
 * password protected, and starts a one-time background warmup. The constructor does all of this in
 * order, but only when the product feature is available and the remote IApplicationSettings
 * service can be reached; otherwise it stops after storing its dependencies. The warmup waits
 * until the main window is visible and the feature is not blocked, and it re-checks those
 * conditions on every license-state or visible-windows change. After it runs once, it detaches
 * from both events.
 */
namespace NorveVia.Kis.UI.ParentalControl.Service
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Threading;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Core.Eka;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Core.Services;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services.Settings;

    /// <summary>
    /// Initializes the settings
    /// </summary>
    public sealed class ParentalControlSettingsInitializer : BaseLogic
    {
        private readonly IProductFeature _feature;

        private readonly ApplicationSettingsController _applicationSettingsController;

        private readonly Func<AccountInfoProvider> _accountInfoProvider;

        private readonly VisibleViewsController _visibleViewsController;

        private readonly IActiveLicenseStateProvider _licenseStateProvider;

        /// <summary>
        /// Cleared once the warmup has been scheduled. It is only read and written inside
        /// UI-dispatched callbacks, so handlers already queued after the first successful run see
        /// false and return.
        /// </summary>
        private bool _needWarmup = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParentalControlSettingsInitializer"/> class.
        /// </summary>
        /// <param name="settingsManager">The parental control service.</param>
        /// <param name="applicationSettingsController">The application controller.</param>
        /// <param name="accountInfoProvider">accountInfoProvider</param>
        /// <param name="licenseStateProvider">The license state provider</param>
        /// <param name="visibleViewsController">The visible views controller</param>
        /// <param name="passwordManager">The password provider</param>
        /// <param name="productFeatures">The available product features</param>
        /// <param name="identityProvider">The identity provider</param>
        /// <param name="container">Universal container providing all runtime services</param>
        public ParentalControlSettingsInitializer(
            ISettingsManager settingsManager,
            ApplicationSettingsController applicationSettingsController,
            Func<AccountInfoProvider> accountInfoProvider,
            IActiveLicenseStateProvider licenseStateProvider,
            VisibleViewsController visibleViewsController,
            ProductPasswordManager passwordManager,
            IProductFeaturesProvider productFeatures,
            IIdentityProvider identityProvider,
            IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            Guard.ArgumentIsNotNull(passwordManager, null, nameof(passwordManager));
            Guard.ArgumentIsNotNull(productFeatures, null, nameof(productFeatures));
            Guard.ArgumentIsNotNull(identityProvider, null, nameof(identityProvider));
            Guard.ArgumentIsNotNull(container, null, nameof(container));

            // Assigned before the availability check, so WarmupServices can later read IsBlocked.
            // That read only happens when the feature was available at construction.
            _feature = productFeatures.GetFeatureById(FeatureId.ParentalControl);
            _accountInfoProvider = Guard.EnsureArgumentIsNotNull(accountInfoProvider, null, nameof(accountInfoProvider));
            _applicationSettingsController = Guard.EnsureArgumentIsNotNull(applicationSettingsController, null, nameof(applicationSettingsController));
            _licenseStateProvider = Guard.EnsureArgumentIsNotNull(licenseStateProvider, null, nameof(licenseStateProvider));
            _visibleViewsController = Guard.EnsureArgumentIsNotNull(visibleViewsController, null, nameof(visibleViewsController));

            // An early return here skips the defaults, the password fix-up and the event
            // subscriptions, so this instance then never warms up services.
            if (!_feature.IsAvailable || !container.Resolve<IRemoteServiceLocator>().IsAvailable<IApplicationSettings>())
            {
                Tracer.TraceInformation("Skip ctor due to feature or IApplicationSettings unavailable");
                return;
            }

            // Defaults are written before any warmup, so later readers of the settings see
            // non-zero limits.
            SetDefaultsInSettings(settingsManager, identityProvider);
            ProvePasswordAreasAreSetCorrectly(passwordManager);

            _licenseStateProvider.LicenseStateChanged += WarmupServices;
            _visibleViewsController.VisibleWindowsChanged += WarmupServices;

            // The handler is called directly because both events may never fire if the main window
            // is already visible and the license is stable.
            WarmupServices(this, EventArgs.Empty);
        }

        private void SetDefaultsInSettings(ISettingsManager settingsManager, IIdentityProvider identityProvider)
        {
            Tracer.TraceInformation("Set parental control default in settings");

            // The current user's SID selects which per-user entry gets its schedule defaults;
            // other users are not touched here.
            var sid = identityProvider.CurrentUserSid;

            var settingsController = settingsManager.ParentalControlSettings;
            var settings = settingsController.GetSettings();

            var userSettings = settings.GetPerUserSettings(sid);
            // The extension replaces zero limits, outage regularity and outage duration with
            // defaults. It invokes this callback only if it changed something, so unchanged
            // settings are not written back.
            userSettings.ComputerControl.SetDefaults(
                s =>
                {
                    Tracer.TraceInformation($"ComputerUsage: Default schedule was set. Save changes. {userSettings.ComputerControl.WeekTimeSpace.FieldsToString()}");
                    // The whole task settings object is applied, not just the computer control
                    // part, because the edited per-user settings were taken from it.
                    settingsController.Apply(settings);
                });
        }

        /// <summary>
        /// When parental control is password protected, this also requires a password for saving
        /// settings, exiting the program and uninstalling.
        /// </summary>
        private void ProvePasswordAreasAreSetCorrectly(ProductPasswordManager passwordManager)
        {
            if (!passwordManager.PasswordAreaIncludesParentalControl)
            {
                Tracer.TraceInformation("Parental control is not protected by password.");
                return;
            }

            // If all three areas are already included, the method returns without calling
            // ApplyChanges.
            if (passwordManager.PasswordAreaIncludesSaveSettings
                && passwordManager.PasswordAreaIncludesProgramExit
                && passwordManager.PasswordAreaIncludesUninstall)
            {
                Tracer.TraceInformation("Parental control is protected by password and all required areas are set too.");
                return;
            }

            Tracer.TraceInformation("Parental control is protected by password. Set password on settings, exit and uninstall.");

            // All three flags are set even if some were already true, and ApplyChanges then
            // commits them together.
            passwordManager.PasswordAreaIncludesSaveSettings = true;
            passwordManager.PasswordAreaIncludesProgramExit = true;
            passwordManager.PasswordAreaIncludesUninstall = true;

            passwordManager.ApplyChanges();
        }

        /// <summary>
        /// This is the handler for both subscribed events and the direct call in the constructor,
        /// so the sender and arguments are ignored.
        /// </summary>
        private void WarmupServices(object sender, EventArgs eventArgs)
        {
            // The checks run on the UI thread, so _needWarmup and the event detachment are not
            // raced by events raised from other threads.
            Executers.InUiAsync(() =>
            {
                if (!_needWarmup)
                {
                    return;
                }

                // If the window is hidden or the feature is blocked, the method returns while
                // staying subscribed, so a later window or license change retries.
                if (!_visibleViewsController.IsMainWindowVisible)
                {
                    return;
                }

                if (_feature.IsBlocked)
                {
                    return;
                }

                // The work is queued at ApplicationIdle priority so it starts only after pending
                // UI work. The heavy calls then move to a thread-pool task.
                Executers.InUiAsync(() =>
                    {
                        Tracer.TraceInformation("Start account info collecting.");

                        Task.Factory.StartNew(() =>
                        {
                            // The factory is invoked only for its side effect of building the
                            // provider; the returned instance is discarded.
                            _accountInfoProvider();
                            _applicationSettingsController.SettingsWarmup();
                        });
                    },
                    DispatcherPriority.ApplicationIdle);

                // The flag is set and both handlers are detached right after queuing, so the
                // warmup is scheduled at most once per instance.
                _needWarmup = false;
                _visibleViewsController.VisibleWindowsChanged -= WarmupServices;
                _licenseStateProvider.LicenseStateChanged -= WarmupServices;
            });
        }
    }
}
