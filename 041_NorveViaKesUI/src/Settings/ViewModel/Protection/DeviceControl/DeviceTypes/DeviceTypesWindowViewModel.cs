/*
 * Hosts navigation for the device-types settings window of device control. The constructor reads
 * one committable settings value from the region parameters, and that value feeds only the main
 * page. Each other navigation method checks its settings argument and hands the inherited Go a
 * lambda that takes a confirmation and builds the target page through the factory. Parameter pages
 * and the rule-attribute editor also receive this instance, so they can open further pages through
 * the same navigation.
 */
using System.ComponentModel;
using JetBrains.Annotations;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kes.UI.Settings.ViewModel;
using NorveVia.Kes.UI.Settings.ViewModel.Protection;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Mvvm.Behaviors;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

    public class DeviceTypesWindowViewModel : MainNavigationViewModel, IDeviceTypesNavigation
    {
        public DeviceTypesWindowViewModel(
	        [NotNull] IDeviceTypesViewModelFactory viewModelFactory,
	        [NotNull] RegionContextParametersRetriever parametersRetriever)
            : base(nameof(DeviceControl))
        {
            Guard.ArgumentIsNotNull(viewModelFactory, nameof(viewModelFactory));
            Guard.ArgumentIsNotNull(parametersRetriever, nameof(parametersRetriever));

            // Read once, here; later navigation calls use the settings value their caller passes,
            // not this field.
            _settings = parametersRetriever.ExtractDeviceControlSettings();
            _viewModelFactory = viewModelFactory;
        }

        public INavigationContinuation TrustedWifiNetworksSettings(IConfigurableValue<Settings> settings)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // Unlike the parameter pages, the Wi-Fi page gets no reference to this navigation,
            // only the settings and the confirmation.
            return Go(confirmation => _viewModelFactory.CreateTrustedWifiNetworks(settings, confirmation));
        }

        public INavigationContinuation DeviceTypeParameters(IConfigurableValue<Settings> settings, DeviceType deviceType)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // Passing this lets the parameters page call back into these navigation methods to
            // open nested editors.
            return Go(confirmation => _viewModelFactory.CreateDeviceTypeParameters(settings, deviceType, confirmation, this));
        }

        public INavigationContinuation RuleAttributeEdit(IConfigurableValue<Settings> settings, RuleAttributeViewModel ruleViewModel, DeviceType deviceType)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // Only settings is checked here; ruleViewModel and deviceType go to the factory as
            // given.
            return Go(confirmation => _viewModelFactory.CreateRuleAttributeEdit(settings, ruleViewModel, confirmation, this, deviceType));
        }

        public INavigationContinuation PrintAccessEdit(IConfigurableValue<Settings> settings, PrintAccessRuleViewModel ruleViewModel)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // The edited rule view model goes to the factory unchecked, and no navigation
            // reference is passed on.
            return Go(confirmation => _viewModelFactory.CreatePrintAccessEdit(settings, ruleViewModel, confirmation));
        }

        public INavigationContinuation PrinterDeviceTypeParameters(IConfigurableValue<Settings> settings, DeviceType deviceType)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            return Go(confirmation => _viewModelFactory.CreatePrinterDeviceTypeParameters(settings, deviceType, confirmation, this));
        }

        public INavigationContinuation SchedulesEdit(IConfigurableValue<Settings> settings, Schedule scheduleToEdit)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // scheduleToEdit is passed through unchecked, so what a null value means is left to
            // the factory.
            return Go(confirmation => _viewModelFactory.Schedules(settings, confirmation, scheduleToEdit));
        }

        /// <summary>
        /// The confirmation argument goes unused; the main page is always built from the settings
        /// captured in the constructor.
        /// </summary>
        protected override INotifyPropertyChanged GetMainPage(NorveVia.Kes.UI.Services.Navigation.INavigationConfirmation confirmation)
        {
            return _viewModelFactory.CreateDeviceTypesPage(_settings, this);
        }

        public INavigationContinuation EditBluetoothSettings(IConfigurableValue<Settings> settings)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // Built the same way as the Wi-Fi page: settings and confirmation only.
            return Go(confirmation => _viewModelFactory.CreateBluetoothSettings(settings, confirmation));
        }

        /// <summary>
        /// Committable variant of the settings, unlike the plain configurable values the other
        /// pages receive.
        /// </summary>
        private readonly ICommitableConfigurableValue<Settings> _settings;
        private readonly IDeviceTypesViewModelFactory _viewModelFactory;
    }
}
