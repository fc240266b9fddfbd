/*
 * Drives the view shown once SafeKids is installed: starting it, switching back to the parental
 * control product after a confirmation, and suggesting that settings be protected by a password.
 * Whether the suggestion shows is read from the application settings on each request. While the
 * view is active, a settings change re-raises the suggestion through InUiAsync. Activate and
 * Deactivate add and remove that settings subscription and must be called in pairs.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.Kis.UI.Services.SafeKidsPasswordProtection;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.Kis.UI.Integration.ViewModel.StateViewModel;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Interfaces;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Threading;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.SafeKids.Integration.ViewModel
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
    using PasswordProtection = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PasswordProtection;

    public sealed class SafeKidsInstalledViewModel : InstalledViewModel, IActivationAware
    {
        private const string RunSafeKidsCommand = "safekids:run";
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("SafeKidsIntegration");
        private readonly ViewNavigator _viewNavigator;
        private readonly ICompatibilityLayerSettings<Settings> _applicationSettingsController;
        private readonly OptionalService<ISafeKidsParentalControlIntegrationService> _integrationService;

        /// <summary>
        /// RevertSafeKidsCommand raises this request with RevertSafeKids as its callback, so the
        /// command does not start the switch itself.
        /// </summary>
        public ConfirmationRequest RevertSafeKidsConfirmation { get; } = new ConfirmationRequest();

        public SafeKidsInstalledViewModel(OptionalService<ISafeKidsParentalControlIntegrationService> integrationService, IPlatformSettingsManager settingsManager, ViewNavigator viewNavigator, Func<SafeKidsPasswordProtectionService> safeKidsPasswordProtectionService, ProductType productType, IProcessStarter processStarter) : base(processStarter)
        {
            Guard.ArgumentIsNotNull(integrationService);
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(safeKidsPasswordProtectionService);
            _integrationService = integrationService;
            _viewNavigator = viewNavigator;
            _applicationSettingsController = settingsManager.ApplicationSettings;
            ProductType = productType;
            // Computed once here from the optional service. It is false when the service is
            // missing or reports parental control as unavailable.
            IsRevertBackAvailable = integrationService.IsAvailable && integrationService.ServiceInstance.IsParentalControlAvailable;
            RevertSafeKidsCommand = new DelegateCommand(() => RevertSafeKidsConfirmation.Raise(RevertSafeKids), () => IsRevertBackAvailable);
            // The password protection service factory is invoked once, here, and the command stays
            // bound to that one instance.
            CreatePasswordCommand = new DelegateCommand(safeKidsPasswordProtectionService().ProtectApplicationSettings);
        }

        public ProductType ProductType { get; }

        public bool IsRevertBackAvailable { get; }

        public bool IsPasswordCreationSuggested => !IsPasswordSetForSettings();

        /// <summary>
        /// Returns true only if protection is enabled, the SaveSettings area is protected, and no
        /// ACL entry lets a principal save settings. For example, enabled protection with
        /// SaveSettings on and one ACL entry allowing SaveSettings yields false, so password
        /// creation is still suggested. An empty ACL yields true.
        /// </summary>
        private bool IsPasswordSetForSettings()
        {
            PasswordProtection passwordProtection = _applicationSettingsController.GetSettings().PasswordProtection;
            if (!passwordProtection.IsEnabled())
            {
                return false;
            }
            if (!passwordProtection.Areas.SaveSettings.Value)
            {
                return false;
            }
            foreach (var principalAllowedArea in passwordProtection.Acl.Value)
            {
                if (principalAllowedArea.AllowedAreas.SaveSettings)
                {
                    return false;
                }
            }
            return true;
        }

        public ICommand RevertSafeKidsCommand { get; }
        public ICommand CreatePasswordCommand { get; }

        #region IActivationAware
        /// <summary>
        /// Property notifications are raised on each activation, so bindings re-read both values
        /// when the view comes back.
        /// </summary>
        public void Activate()
        {
            _applicationSettingsController.Changed += OnApplicationSettingsChanged;
            RaisePropertyChanged(nameof(IsRevertBackAvailable));
            RaisePropertyChanged(nameof(IsPasswordCreationSuggested));
        }

        /// <summary>
        /// Every Activate adds a handler, so without this call a second activation would run
        /// OnApplicationSettingsChanged twice per change.
        /// </summary>
        public void Deactivate()
        {
            _applicationSettingsController.Changed -= OnApplicationSettingsChanged;
        }
        #endregion

        protected override string GetStartCommand()
        {
            return RunSafeKidsCommand;
        }

        protected override ComponentTracer GetTracer()
        {
            return Tracer;
        }

        private void RevertSafeKids()
        {
            // ServiceInstance is used without an availability check because this is reached only
            // through RevertSafeKidsCommand, whose can-execute requires the service. Navigation to
            // parental control runs through ContinueOnUi after SetPreferredProduct completes.
            _integrationService.ServiceInstance.SetPreferredProduct(ParentalControlMode.ParentalControl).ContinueOnUi(() => _viewNavigator.ShowParentalControl(EmptyPurchaseScenario.Instance));
        }

        private void OnApplicationSettingsChanged(object sender, EventArgs e)
        {
            InUiAsync(() => RaisePropertyChanged(nameof(IsPasswordCreationSuggested)));
        }
    }
}
