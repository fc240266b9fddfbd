/*
 * Backs the Application Control settings page: a confirmation object counts the dependent
 * protections still switched on, and the view model turns the component off only after
 * confirmation and then applies its settings as one bundle. ApplicationControlConfirmation reads
 * feature availability and current settings each time a property is read, so its answers track
 * live state. The view model's constructor wires a ConfirmablePropertySetter around IsEnabled.
 * Commit bundles the base controller, the HIPS settings and the optional remote-control-detection
 * settings into a single aggregate apply.
 */
using System;
using System.ComponentModel.DataAnnotations;
using NorveVia.Kis.UI.MainWindow.MainWindowTools;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Interactivity;
using NorveVia.UI.Core.Localization.Values;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public sealed class ApplicationControlConfirmation : ConfirmationObject
    {
        private readonly OptionalService<WebcamControlManager> _webcamControlManager;
        private readonly IProductFeaturesProvider _productFeatures;
        private readonly ISettingsManager _settingsManager;

        public ApplicationControlConfirmation(OptionalService<WebcamControlManager> webcamControlManager, ISettingsManager settingsManager, IProductFeaturesProvider productFeatures)
        {
            _webcamControlManager = webcamControlManager.EnsureArgumentIsNotNull();
            _productFeatures = productFeatures.EnsureArgumentIsNotNull();
            _settingsManager = settingsManager.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// A feature counts only when it is available and not blocked, the manager service is
        /// present, and that service reports enabled; &amp;&amp; short-circuits, so ServiceInstance
        /// is not read when IsAvailable is false.
        /// </summary>
        public bool IsWebcamControlEnabled => 
            _productFeatures.GetFeatureById(Platform.UI.Shell.Services.FeatureId.WebCamControl)
                .IsAvailableAndNotBlocked() &&
            _webcamControlManager.IsAvailable && _webcamControlManager.ServiceInstance.IsEnabled;
        public bool IsRemoteControlDetectionEnabled => _productFeatures
                                                .GetFeatureById(Platform.UI.Shell.Services.FeatureId.RemoteControlDetection)
                                                .IsAvailableAndNotBlocked() &&
                                            _settingsManager.RemoteControlDetectionSettings.Enabled;        
        /// <summary>
        /// Ranges from 0 to 2. For example, webcam control on and remote detection off gives 1, and
        /// any value above 0 makes the setter's last lambda return true.
        /// </summary>
        public int DependentSettingsCount => (IsWebcamControlEnabled ? 1 : 0) + (IsRemoteControlDetectionEnabled ? 1 : 0);
    }

    public sealed class ApplicationControlSettingsViewModel : ApplicationControlSettingsViewModelBase
    {
        private readonly RemoteControlDetectionSettings _remoteControlDetectionSettings;

        public ApplicationControlSettingsViewModel(IApplicationControlSessionFactory applicationControlFactorySesssion, 
                                                   ISettingsManager settingsManager, IProductFeaturesProvider productFeatures, IApplicationControlViewLauncher applicationControlViewLauncher, ProductUrlProvider productUrlProvider, ISettingsApplier settingsApplier, LicenseWarningViewModelFactory licenseWarningViewModelFactory, 
                                                   Func<ApplicationControlConfirmation> applicationControlConfirmationFactory)
            : base(applicationControlFactorySesssion, settingsManager, applicationControlViewLauncher, productUrlProvider, settingsApplier, licenseWarningViewModelFactory)
        {
            // Left null when the remote-control-detection feature is unavailable or blocked at
            // construction, and Commit then leaves it out of the apply. Availability is checked
            // once here, not on each commit.
            _remoteControlDetectionSettings = (productFeatures.EnsureArgumentIsNotNull().GetFeatureById(Platform.UI.Shell.Services.FeatureId.RemoteControlDetection).IsAvailableAndNotBlocked()) ? settingsManager.RemoteControlDetectionSettings : null;
            // The second lambda returns true only for false, which marks switching off as the case
            // tied to the request. Each remaining lambda calls the factory anew, so the count
            // reflects feature and setting state at the moment of asking rather than at
            // construction.
            IsEnabledConfirmablePropertySetter = new ConfirmablePropertySetter<bool>(
                                                        value => IsEnabled = value,
                                                        value => !value,
                                                        DisableConfirmationRequest,
                                                        () => applicationControlConfirmationFactory(),
                                                        () => applicationControlConfirmationFactory().DependentSettingsCount > 0);
        }

        public override bool IsKes => false;
        public override void Commit()
        {
            // With no pending changes nothing is applied and only a warning is traced.
            if (HasUncommitedChanges)
            {
                var builder = _settingsApplier.MakeAggregateBuilder();
                builder.AddSettings(_facadeSettingsController)
                                .AddSettings(_hipsSettings);
                
                if (_remoteControlDetectionSettings != null) builder.AddSettings(_remoteControlDetectionSettings);

                // Discard is registered as the cancellation handler, so a cancelled apply rolls
                // the page's edits back.
                builder.OnSettingsCancelled(Discard).Build().ApplySettings();

                // Bindings are refreshed after the apply so the view shows the applied state.
                RaiseAllPropertiesChanged();
            }
            else
            {
                Tracer.TraceWarning("No changes, nothing to commit");
            }
        }
    }
}
