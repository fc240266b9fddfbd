using System.ComponentModel;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.Services.Navigation;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Services
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;
    /// <summary>
    /// Represents the device types view model factory.
    /// </summary>
    public class DeviceTypesViewModelFactory : IDeviceTypesViewModelFactory
    {
        /// <summary>
        /// Every page view model is built through this container, so its registrations decide which
        /// other services each view model gets beyond the values overridden per call.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceTypesViewModelFactory"/> class.
        /// </summary>
        /// <param name="container">A container of IoC. Cannot be <see langword="null"/>.</param>
        public DeviceTypesViewModelFactory(IUnityContainer container)
        {
            // Checked once here so that every factory method can use the container without testing
            // it again.
            Guard.ArgumentIsNotNull(container, nameof(container));
            _container = container;
        }

        /// <summary>
        /// Creates an instance of view model for the device types page.
        /// </summary>
        /// <param name="settings">The configurable value with device control settings. Cannot be <see langword="null"/>.</param>
        /// <param name="navigation">The navigation service for application page.</param>
        /// <returns>The view model instance.</returns>
        public INotifyPropertyChanged CreateDeviceTypesPage(ICommitableConfigurableValue<Settings> settings, IDeviceTypesNavigation navigation)
        {
            // Only the navigation argument is checked in this method; the settings value is passed
            // on to the view model without a guard.
            Guard.ArgumentIsNotNull(navigation, nameof(navigation));
            // Each override replaces the registered instance of that type for this single
            // resolution only, so the page receives exactly the caller's settings and navigation
            // objects.
            return _container.Resolve<DeviceTypesPageViewModel>(new DependencyOverride<ICommitableConfigurableValue<Settings>>(settings),
                new DependencyOverride<IDeviceTypesNavigation>(navigation));
        }

        /// <summary>
        /// Creates an instance of view model for the logging settings.
        /// </summary>
        /// <param name="settings">The configurable value with device control settings. Cannot be <see langword="null"/>.</param>
        /// <returns>The view model instance.</returns>
        public LoggingSettingsViewModel CreateLoggingSettings(IConfigurableValue<Settings> settings)
        {
            // The logging view model takes the plain configurable value, without commit support,
            // unlike the device types page.
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            return _container.Resolve<LoggingSettingsViewModel>(
                new DependencyOverride<IConfigurableValue<Settings>>(settings));
        }

        /// <summary>
        /// Creates an instance of view model for trusted wifi networks.
        /// </summary>
        /// <param name="settings">The configurable value with device control settings. Cannot be <see langword="null"/>.</param>
        /// <param name="confirmation">The navigation confirmation service. Cannot be <see langword="null"/>.</param>
        /// <returns>The view model instance.</returns>
        public INotifyPropertyChanged CreateTrustedWifiNetworks(IConfigurableValue<Settings> settings, INavigationConfirmation confirmation)
        {
            // Both arguments are checked before resolving, so a missing dependency fails here with
            // the argument name rather than deeper inside the view model's constructor.
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            Guard.ArgumentIsNotNull(confirmation, nameof(confirmation));

            return _container.Resolve<TrustedWifiNetworksPageViewModel>(
                new DependencyOverride<IConfigurableValue<Settings>>(settings),
                    new DependencyOverride<INavigationConfirmation>(confirmation));
        }

        /// <summary>
        /// Creates an instance of view model for device type parameters.
        /// </summary>
        /// <param name="settings">The configurable value with device control settings. Cannot be <see langword="null"/>.</param>
        /// <param name="deviceType">The device type for edit parameters. Cannot be <see langword="null"/>.</param>
        /// <param name="confirmation">The navigation confirmation service. Cannot be <see langword="null"/>.</param>
        /// <param name="navigation">The device types navigation. Cannot be <see langword="null"/>.</param>
        /// <returns>The view model instance.</returns>
        public INotifyPropertyChanged CreateDeviceTypeParameters(IConfigurableValue<Settings> settings, DeviceType deviceType,
            INavigationConfirmation confirmation, IDeviceTypesNavigation navigation)
        {
            // Only the settings argument is checked here; device type, confirmation and navigation
            // are passed through as given.
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // The factory passes itself in so the parameters page can create further pages, such
            // as access rules and attribute editors, through the same factory and container.
            return _container.Resolve<DeviceTypeParametersViewModel>(
                new DependencyOverride<IConfigurableValue<Settings>>(settings),
                new DependencyOverride<DeviceType>(deviceType),
                new DependencyOverride<INavigationConfirmation>(confirmation),
                new DependencyOverride<IDeviceTypesNavigation>(navigation),
                new DependencyOverride<IDeviceTypesViewModelFactory>(this));
        }

        /// <summary>
        /// Creates an instance of view model for device type access rule.
        /// </summary>
        /// <param name="settings">The configurable value with device control settings. Cannot be <see langword="null"/>.</param>
        /// <param name="deviceType">The device type for edit parameters. Cannot be <see langword="null"/>.</param>
        /// <param name="navigation">The device types navigation. Cannot be <see langword="null"/>.</param>
        /// <returns>The view model instance.</returns>
        public DeviceTypeAccessRuleViewModel CreateDeviceTypeAccessRule(IConfigurableValue<Settings> settings, DeviceType deviceType,
            IDeviceTypesNavigation navigation)
        {
            // No arguments are checked in this method, so a null value reaches the view model's
            // constructor unchanged.
            return _container.Resolve<DeviceTypeAccessRuleViewModel>(
                new DependencyOverride<IConfigurableValue<Settings>>(settings),
                new DependencyOverride<IDeviceTypesNavigation>(navigation),
                new DependencyOverride<DeviceType>(deviceType));
        }

        /// <summary>
        /// Creates an instance of view model for edit rule attribute.
        /// </summary>
        /// <param name="settings">The configurable value with device control settings. Cannot be <see langword="null"/>.</param>
        /// <param name="ruleViewModel">The device type rule attribute for edit parameters. Cannot be <see langword="null"/>.</param>
        /// <param name="confirmation">The navigation confirmation service. Cannot be <see langword="null"/>.</param>
        /// <param name="navigation">The device types navigation. Cannot be <see langword="null"/>.</param>
        /// <param name="deviceType">The device type. Cannot be <see langword="null"/>.</param>
        /// <returns>The view model instance.</returns>
        public INotifyPropertyChanged CreateRuleAttributeEdit(IConfigurableValue<Settings> settings, RuleAttributeViewModel ruleViewModel, INavigationConfirmation confirmation,
            IDeviceTypesNavigation navigation, DeviceType deviceType)
        {
            return _container.Resolve<RuleAttributeEditViewModel>(
                new DependencyOverride<IConfigurableValue<Settings>>(settings),
                new DependencyOverride<RuleAttributeViewModel>(ruleViewModel),
                new DependencyOverride<IDeviceTypesNavigation>(navigation),
                new DependencyOverride<INavigationConfirmation>(confirmation),
                new DependencyOverride<DeviceType>(deviceType));
        }

        /// <summary>
        /// Creates an instance of view model for device schedules.
        /// </summary>
        /// <param name="settings">The configurable value with device control settings. Cannot be <see langword="null"/>.</param>
        /// <param name="confirmation">The navigation confirmation service. Cannot be <see langword="null"/>.</param>
        /// <param name="scheduleToEdit">The schedule to edit. Can be <see langword="null"/>.</param>
        /// <returns>The view model instance.</returns>
        public INotifyPropertyChanged Schedules(IConfigurableValue<Settings> settings, INavigationConfirmation confirmation, Schedule scheduleToEdit)
        {
            // The schedule override lets the schedules page open with one schedule already chosen
            // for editing; the parameter documentation allows null.
            return _container.Resolve<SchedulesViewModel>(
                new DependencyOverride<IConfigurableValue<Settings>>(settings),
                new DependencyOverride<INavigationConfirmation>(confirmation),
                new DependencyOverride<Schedule>(scheduleToEdit));
        }

        /// <summary>
        /// Creates an instance of view model for print access rule edit.
        /// </summary>
        /// <param name="settings">The configurable value with device control settings. Cannot be <see langword="null"/>.</param>
        /// <param name="ruleViewModel">The view model for print access rule. Cannot be <see langword="null"/>.</param>
        /// <param name="confirmation">The navigation confirmation service. Cannot be <see langword="null"/>.</param>
        /// <returns>The view model instance.</returns>
        public INotifyPropertyChanged CreatePrintAccessEdit(IConfigurableValue<Settings> settings, PrintAccessRuleViewModel ruleViewModel, INavigationConfirmation confirmation)
        {
            return _container.Resolve<PrintAccessRuleEditViewModel>(
                new DependencyOverride<IConfigurableValue<Settings>>(settings),
                new DependencyOverride<PrintAccessRuleViewModel>(ruleViewModel),
                new DependencyOverride<INavigationConfirmation>(confirmation));
        }

        /// <summary>
        /// Creates an instance of view model for printer device type parameters.
        /// </summary>
        /// <param name="settings">The configurable value with device control settings. Cannot be <see langword="null"/>.</param>
        /// <param name="deviceType">The device type for edit parameters. Cannot be <see langword="null"/>.</param>
        /// <param name="confirmation">The navigation confirmation service. Cannot be <see langword="null"/>.</param>
        /// <param name="navigation">The device types navigation. Cannot be <see langword="null"/>.</param>
        /// <returns>The view model instance.</returns>
        public INotifyPropertyChanged CreatePrinterDeviceTypeParameters(IConfigurableValue<Settings> settings, DeviceType deviceType,
            INavigationConfirmation confirmation, IDeviceTypesNavigation navigation)
        {
            // This page, unlike the generic device type parameters page, gets no override for this
            // factory.
            return _container.Resolve<PrinterDeviceTypeParametersViewModel>(
                new DependencyOverride<IConfigurableValue<Settings>>(settings),
                new DependencyOverride<DeviceType>(deviceType),
                new DependencyOverride<IDeviceTypesNavigation>(navigation),
                new DependencyOverride<INavigationConfirmation>(confirmation));
        }

        /// <summary>
        /// Creates an instance of view model for bluetooth settings.
        /// </summary>
        /// <param name="settings">The configurable value with device control settings. Cannot be <see langword="null"/>.</param>
        /// <param name="confirmation">The navigation confirmation service. Cannot be <see langword="null"/>.</param>
        /// <returns>The view model instance.</returns>
        public INotifyPropertyChanged CreateBluetoothSettings(IConfigurableValue<Settings> settings, INavigationConfirmation confirmation)
        {
            return _container.Resolve<BluetoothDeviceSettingsViewModel>(
                new DependencyOverride<IConfigurableValue<Settings>>(settings),
                new DependencyOverride<INavigationConfirmation>(confirmation));
        }
    }
}
