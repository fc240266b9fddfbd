/*
 * Creates SettingsProviderBasedOnComponentStatus instances. The component info provider and the
 * settings manager are resolved through the stored delegates on each Create call, not in the
 * constructor, so every new provider receives whatever instances the delegates return at that
 * moment. Two preset methods fix the component type and the way its settings are read from the
 * settings manager: Do Not Track takes the availability predicate from the caller, while
 * anti-fingerprinting uses the status's own StatusToIsAvailable mapping.
 */
namespace NorveVia.Kis.UI.Services
{
    using System;
    using Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
    using Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiFingerprint;
    using Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
    using Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.Kis.UI.Services.ProtectionComponents;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.Kis.UI.Settings.ViewModel;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.Platform.NativeInterop.Details;

    public sealed class SettingsProviderBasedOnComponentStatusFactory
    {
        /// <summary>
        /// These are kept as delegates and invoked once per created provider.
        /// </summary>
        private readonly Func<ProtectionComponentInfoProvider> _getProtectionComponentInfoProvider;
        private readonly Func<ISettingsManager> _getSettingsManager;

        public SettingsProviderBasedOnComponentStatusFactory(Func<ProtectionComponentInfoProvider> getProtectionComponentInfoProvider, Func<ISettingsManager> getSettingsManager)
        {
            _getProtectionComponentInfoProvider = Guard.EnsureArgumentIsNotNull(getProtectionComponentInfoProvider);
            _getSettingsManager = Guard.EnsureArgumentIsNotNull(getSettingsManager);
        }

        public SettingsProviderBasedOnComponentStatus<DoNotTrackSettings, TaskSettings> CreateForDoNotTrack(Predicate<ComponentStatus> isSettingsAvailable)
        {
            // The caller decides which statuses make Do Not Track settings available; this method
            // only fixes the component and the settings accessor.
            return Create<DoNotTrackSettings, TaskSettings>(ProtectionComponentType.DoNotTrack, isSettingsAvailable, settingsManager => settingsManager.DoNotTrackSettings);
        }

        public SettingsProviderBasedOnComponentStatus<AntiFingerprintingSettings, AntiFingerprintTaskSettings> CreateForAntiFingerprinting()
        {
            // Availability here follows StatusToIsAvailable, so the caller cannot supply its own
            // predicate.
            return Create<AntiFingerprintingSettings, AntiFingerprintTaskSettings>(ProtectionComponentType.AntiFingerprinting, componentStatus => componentStatus.StatusToIsAvailable(), settingsManager => settingsManager.AntiFingerprintingSettings);
        }

        public SettingsProviderBasedOnComponentStatus<TSettings, TTaskSettings> Create<TSettings, TTaskSettings>(ProtectionComponentType component, Predicate<ComponentStatus> isSettingsAvailable, Func<ISettingsManager, TSettings> getSettings) where TSettings : NorveVia.UI.Platform.Services.Settings.TaskManager2.TaskManagerSettingsBase<TTaskSettings> where TTaskSettings: EkaStruct
        {
            // Both delegates are called here, so two providers may receive different instances if
            // the delegates return new objects.
            return new SettingsProviderBasedOnComponentStatus<TSettings, TTaskSettings>(component, isSettingsAvailable, getSettings, _getProtectionComponentInfoProvider(), _getSettingsManager());
        }
    }
}
