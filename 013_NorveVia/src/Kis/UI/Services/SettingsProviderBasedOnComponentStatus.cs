/*
 * Keeps the settings object of one protection component present only while a caller-supplied
 * predicate accepts that component's current status, and raises StateChanged when the status or
 * the held settings change. The constructor subscribes to status changes through a weak handler,
 * reads the initial status and attaches the settings if the predicate allows them. Each status
 * change for the matching component stores the new status, then attaches or drops the settings,
 * then notifies subscribers. The settings are fetched from the settings manager only when they are
 * allowed and none are held. When they are not allowed, the held instance is released and its
 * Changed handler is removed.
 */
namespace NorveVia.Kis.UI.Services
{
    using System;
    using Platform.NativeInterop.Details;
    using Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Settings.TaskManager2;
    using NorveVia.Kis.UI.Services.ProtectionComponents;
    using NorveVia.Kis.UI.Settings.ViewModel;
    using NorveVia.Platform.UI.Shell.Services;

    public sealed class SettingsProviderBasedOnComponentStatus<TSettings, TTaskSettings> where TSettings : TaskManagerSettingsBase<TTaskSettings>  where TTaskSettings: EkaStruct
    {
        private readonly ProtectionComponentInfoProvider _protectionComponentInfoProvider;
        private readonly ProtectionComponentType _component;
        private readonly Predicate<ComponentStatus> _isSettingsAvailable;
        private readonly Func<ISettingsManager, TSettings> _getSettings;
        private readonly ISettingsManager _settingsManager;

        public SettingsProviderBasedOnComponentStatus(ProtectionComponentType component, Predicate<ComponentStatus> isSettingsAvailable, Func<ISettingsManager, TSettings> getSettings, ProtectionComponentInfoProvider protectionComponentInfoProvider, ISettingsManager settingsManager)
        {
            _component = component;
            _isSettingsAvailable = Guard.EnsureArgumentIsNotNull(isSettingsAvailable);
            _getSettings = Guard.EnsureArgumentIsNotNull(getSettings);
            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
            _protectionComponentInfoProvider = Guard.EnsureArgumentIsNotNull(protectionComponentInfoProvider);
            // The subscription is made before the initial status is read, so a change raised after
            // this point still reaches OnComponentStatusChanged.
            SubscribeOnComponentStatusChanged(protectionComponentInfoProvider);

            var status = protectionComponentInfoProvider.GetComponentStatus(component);
            ComponentStatus = status;
            // No StateChanged is raised here; the initial status and settings are only exposed
            // through the properties.
            UpdateSettings(status);
        }

        private void OnComponentStatusChanged(ProtectionComponentType protectionComponentType, FeatureId feature, ComponentStatus status)
        {
            // The provider reports changes for every component type, so events for other
            // components are ignored.
            if (protectionComponentType == _component)
            {
                OnSuitableComponentStatusChanged(status);
            }
        }

        private void OnSuitableComponentStatusChanged(ComponentStatus componentStatus)
        {
            // The status is stored and the settings are updated before StateChanged fires, so
            // handlers read a matching ComponentStatus and Settings pair.
            ComponentStatus = componentStatus;
            UpdateSettings(componentStatus);
            RaiseStateChanged();
        }

        private void UpdateSettings(ComponentStatus componentStatus)
        {
            var isSettingsAvailable = _isSettingsAvailable(componentStatus);

            // While the settings stay allowed and an instance is already held, nothing is fetched
            // again. For example, two allowed statuses in a row keep the same instance, and an
            // allowed-then-refused pair sets Settings to null.
            if (isSettingsAvailable && Settings == null)
            {
                UpdateSettings(_getSettings(_settingsManager));
            }
            else if (!isSettingsAvailable)
            {
                // The cast selects the TSettings overload instead of this ComponentStatus
                // overload.
                UpdateSettings((TSettings)null);
            }
        }

        private void UpdateSettings(TSettings settings)
        {
            // The Changed handler is detached from the old instance first, so settings that are no
            // longer held cannot raise StateChanged.
            if (Settings != null)
            {
                Settings.Changed -= OnSettingsChanged;
            }

            Settings = settings;

            if (settings != null)
            {
                settings.Changed += OnSettingsChanged;
            }
        }

        private void OnSettingsChanged(object sender, EventArgs e) => RaiseStateChanged();

        private void SubscribeOnComponentStatusChanged(ProtectionComponentInfoProvider protectionComponentInfoProvider)
        {
            // The handler is wrapped weakly so the provider does not keep this object alive; the
            // removal delegate is given to the wrapper to unsubscribe with.
            protectionComponentInfoProvider.OnComponentStatusChanged += WeakEventHandler.Wrap<Action<ProtectionComponentType, FeatureId, ComponentStatus>>(
                OnComponentStatusChanged,
                h => protectionComponentInfoProvider.OnComponentStatusChanged -= h);
        }
        
        private void RaiseStateChanged()
        {
            StateChanged?.Invoke();
        }

        public event Action StateChanged;
        public ComponentStatus ComponentStatus { get; private set; }
        public TSettings Settings { get; private set; }
    }
}
