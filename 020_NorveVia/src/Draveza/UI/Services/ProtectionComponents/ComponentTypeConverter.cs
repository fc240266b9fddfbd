/*
 * Maps each protection component type to its profile name, product feature id and optional events
 * pane, and answers lookups in both directions. The constructor takes the built-in table, merges
 * the entries passed by a derived class, and only then builds three reverse maps from the merged
 * table, so every lookup sees the same entries. After construction nothing changes the table or
 * the maps. The features provider is resolved lazily, so its factory is not called until a feature
 * object is first requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.ProtectionComponents
{
    /// <summary>
    /// Provides the ability to convert between ComponentType and ProfileName
    /// </summary>
    public abstract class ComponentTypeConverter : IComponentTypeConverter
    {
        /// <summary>
        /// Wraps the factory passed to the constructor, which runs only on first access to Value,
        /// at most once under the default Lazy thread-safety mode.
        /// </summary>
        private readonly Lazy<IProductFeaturesProvider> _featuresProvider;
        /// <summary>
        /// Reverse map from profile name to component type; building it requires every profile name
        /// in the merged table to be unique.
        /// </summary>
        private readonly IDictionary<ProfileName, ProtectionComponentType> _componentTypes;
        /// <summary>
        /// Reverse map from feature id to every component type sharing it, for example
        /// KesDataEncryption to the four encryption component types.
        /// </summary>
        private readonly IDictionary<FeatureId, IList<ProtectionComponentType>> _featureToComponentTypes;
        /// <summary>
        /// Reverse map from events pane to the feature ids of the entries showing in it; entries
        /// without a pane are left out.
        /// </summary>
        private readonly IDictionary<EventsPaneType, IList<FeatureId>> _eventsTypeToFeature;
        /// <summary>
        /// Per-instance master table that every lookup and reverse map comes from; field
        /// initializers run before the constructor body, so it is filled before specific features
        /// are merged. Entries built without a third argument, such as WebCam or
        /// CompromisedAccounts, have no events pane.
        /// </summary>
        private readonly IDictionary<ProtectionComponentType, FeatureInfo> _featureInfo = new Dictionary<ProtectionComponentType, FeatureInfo>
        {
            { ProtectionComponentType.FileAntiVirus, new FeatureInfo(ProfileName.FileAntiVirus, FeatureId.FileAntiVirus, EventsPaneType.FileAntivirus) },
            { ProtectionComponentType.MailAntiVirus, new FeatureInfo(ProfileName.MailAntiVirus, FeatureId.MailAntiVirus, EventsPaneType.MailMonitoring) },
            { ProtectionComponentType.ApplicationControl, new FeatureInfo(ProfileName.ApplicationControl, FeatureId.HIPS, EventsPaneType.AppControl) },
            { ProtectionComponentType.Firewall, new FeatureInfo(ProfileName.Firewall, FeatureId.Firewall, EventsPaneType.Firewall) },
            { ProtectionComponentType.SystemWatcher, new FeatureInfo(ProfileName.SystemWatcher, FeatureId.SystemWatcher, EventsPaneType.SystemWatcher) },
            { ProtectionComponentType.NetworkAttackBlocker, new FeatureInfo(ProfileName.NetworkAttackBlocker, FeatureId.IntrusionShield, EventsPaneType.NetworkAttackBlocker) },
            { ProtectionComponentType.AntiBanner, new FeatureInfo(ProfileName.AntiBanner, FeatureId.AntiBanner, EventsPaneType.Antibanner) },
            { ProtectionComponentType.SafeMoney, new FeatureInfo(ProfileName.SafeMoney, FeatureId.SafeMoney, EventsPaneType.SafeBanking) },
            { ProtectionComponentType.WebCam, new FeatureInfo(ProfileName.WebcamMonitor, FeatureId.WebCamControl) },
            { ProtectionComponentType.DoNotTrack, new FeatureInfo(ProfileName.DoNotTrack, FeatureId.DoNotTrack, EventsPaneType.DoNotTrack) },
            { ProtectionComponentType.AntiFingerprinting, new FeatureInfo(ProfileName.AntiFingerprinting, FeatureId.AntiFingerprinting, EventsPaneType.AntiFingerprinting) },
            { ProtectionComponentType.PrivacyProtection, new FeatureInfo(ProfileName.AvzPrivacyCleaner, FeatureId.PrivacyProtection, EventsPaneType.AvzCleanScheduled) },
            { ProtectionComponentType.PrivacyCleanerPromo, new FeatureInfo(ProfileName.AvzPrivacyCleanerPromo, FeatureId.PrivacyCleaner) },
            { ProtectionComponentType.PatchManagement, new FeatureInfo(ProfileName.PatchManagement, FeatureId.PatchManagement, EventsPaneType.PatchManagement) },
            { ProtectionComponentType.CompromisedAccounts, new FeatureInfo(ProfileName.UserAccountsCheckTask, FeatureId.CompromisedAccounts) },
            { ProtectionComponentType.CompromisedAccountsPromo, new FeatureInfo(ProfileName.UserAccountsCheckPromoTask, FeatureId.CompromisedAccountsPromo) },
            { ProtectionComponentType.CompromisedPhoneNumbers, new FeatureInfo(ProfileName.UserAccountsCheckPhoneTask, FeatureId.CompromisedPhoneNumber) },
            { ProtectionComponentType.CompromisedBankCard, new FeatureInfo(ProfileName.UserAccountsCheckBankCardTask, FeatureId.CompromisedAccountsBankCard) },
            { ProtectionComponentType.BadUsb, new FeatureInfo(ProfileName.BadUsb, FeatureId.BadUsb, EventsPaneType.BadUsb) },
            { ProtectionComponentType.RemediationEngine, new FeatureInfo(ProfileName.RemediationEngine, FeatureId.RemediationEngine) },
            { ProtectionComponentType.ExploitPrevention, new FeatureInfo(ProfileName.ExploitPrevention, FeatureId.ExploitPrevention, EventsPaneType.ExploitPrevention) },
            { ProtectionComponentType.AdaptiveAnomaliesControl, new FeatureInfo(ProfileName.AdaptiveAnomaliesControl, FeatureId.AdaptiveAnomaliesControl, EventsPaneType.AdaptiveAnomalyControl) },
            { ProtectionComponentType.WebControl, new FeatureInfo(ProfileName.WebControl, FeatureId.WebControl, EventsPaneType.WebControl) },
            { ProtectionComponentType.Amsi, new FeatureInfo(ProfileName.Amsi, FeatureId.Amsi, EventsPaneType.Amsi) },
            { ProtectionComponentType.DeviceControl, new FeatureInfo(ProfileName.DeviceControl, FeatureId.DeviceControl, EventsPaneType.DeviceControl) },
            { ProtectionComponentType.EnterpriseApplicationControl, new FeatureInfo(ProfileName.EnterpriseApplicationControl, FeatureId.EnterpriseApplicationControl, EventsPaneType.Eac) },
            { ProtectionComponentType.Ksn, new FeatureInfo(ProfileName.Ksn, FeatureId.Ksn, EventsPaneType.SystemAudit) },
            { ProtectionComponentType.CloudControl, new FeatureInfo(ProfileName.CloudControl, FeatureId.CloudControl, EventsPaneType.CloudControl) },
            { ProtectionComponentType.FileEncryption, new FeatureInfo(ProfileName.FileEncryption, FeatureId.KesDataEncryption, EventsPaneType.DataEncryption) },
            { ProtectionComponentType.DiskEncryption, new FeatureInfo(ProfileName.DiskEncryption, FeatureId.KesDataEncryption, EventsPaneType.DataEncryption) },
            { ProtectionComponentType.FullDiskEncryption, new FeatureInfo(ProfileName.FullDiskEncryption, FeatureId.KesDataEncryption, EventsPaneType.DataEncryption) },
            { ProtectionComponentType.RemovableDiskEncryption, new FeatureInfo(ProfileName.RemovableDiskEncryption, FeatureId.KesDataEncryption, EventsPaneType.DataEncryption) },
            { ProtectionComponentType.Mdr, new FeatureInfo(ProfileName.MDR, FeatureId.Mdr, EventsPaneType.Mdr) },
            { ProtectionComponentType.EdrOptimum, new FeatureInfo(ProfileName.EdrOptimum, FeatureId.EdrOptimum, EventsPaneType.Edr) },
            { ProtectionComponentType.EdrCloud, new FeatureInfo(ProfileName.EdrCloud, FeatureId.EdrCloud, EventsPaneType.Edr) },
            { ProtectionComponentType.EdrKata, new FeatureInfo(ProfileName.EdrExpertOnPrem, FeatureId.EdrKata, EventsPaneType.EdrKata) },
            { ProtectionComponentType.SandBox, new FeatureInfo(ProfileName.Sandbox, FeatureId.Sandbox, EventsPaneType.Sandbox) },
            { ProtectionComponentType.LogInspector, new FeatureInfo(ProfileName.LogInspector, FeatureId.LogInspector, EventsPaneType.LogInspector) },
            { ProtectionComponentType.RemoteControlDetection, new FeatureInfo(ProfileName.RemoteControlDetection, FeatureId.RemoteControlDetection, EventsPaneType.RemoteControlDetection) },
            { ProtectionComponentType.SystemIntegrityMonitor, new FeatureInfo(ProfileName.SystemIntegrityMonitor, FeatureId.SystemIntegrityMonitor, EventsPaneType.SystemIntegrityMonitor) },
            { ProtectionComponentType.WeakSettingsScan, new FeatureInfo(ProfileName.WeakSettingsScan, FeatureId.WeakSettings) },
            { ProtectionComponentType.KicsForNetworks, new FeatureInfo(ProfileName.KicsForNetworks, FeatureId.KicsForNetworks, EventsPaneType.KicsForNetworks) },
            { ProtectionComponentType.Ksvla, new FeatureInfo(ProfileName.Ksvla, FeatureId.Ksvla, EventsPaneType.Ksvla) },
            { ProtectionComponentType.Oval, new FeatureInfo(ProfileName.Oval, FeatureId.Oval, EventsPaneType.Oval) },
            { ProtectionComponentType.CookieNoticeSelector, new FeatureInfo(ProfileName.CookieNoticeSelector, FeatureId.CookieNoticeSelector) },
            { ProtectionComponentType.CloudXdr, new FeatureInfo(ProfileName.CloudXdr, FeatureId.CloudXdr, EventsPaneType.CloudXdr) }
        };
        /// <summary>
        /// Shared empty result for unknown feature ids; as an IList over an array it is fixed-size,
        /// so adding to it throws NotSupportedException.
        /// </summary>
        private readonly IList<ProtectionComponentType> _emptyComponentTypes = Array.Empty<ProtectionComponentType>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentTypeConverter"/> class.
        /// </summary>
        /// <param name="featuresProvider">Features provider.</param>
        /// <param name="specificFeatures">Additional features serving as part of particular implementation.</param>
        protected ComponentTypeConverter([NotNull]Func<IProductFeaturesProvider> featuresProvider, [NotNull] IDictionary<ProtectionComponentType, FeatureInfo> specificFeatures)
        {
            // Only the provider factory is checked here; specificFeatures goes straight into the
            // merge below.
            Guard.ArgumentIsNotNull(featuresProvider, null, nameof(featuresProvider));

            // Must run before the reverse maps are built, or entries added or replaced by a
            // derived class would be missing from them.
            AddSpecificFeatures(specificFeatures);

            // The factory is only wrapped, not called, so the provider need not exist yet when the
            // converter is built.
            _featuresProvider = new Lazy<IProductFeaturesProvider>(featuresProvider);
            // ToDictionary throws ArgumentException if two entries, built-in or specific, share a
            // profile name, so construction fails rather than keeping one arbitrarily.
            _componentTypes = _featureInfo.ToDictionary(kvp => kvp.Value.ProfileName, kvp => kvp.Key);
            // Groups by feature id so shared ids yield one list; each list is wrapped read-only
            // because callers of ToComponentTypes receive this same instance.
            _featureToComponentTypes = _featureInfo.GroupBy(f => f.Value.FeatureId).ToDictionary(kvp => kvp.Key, kvp => (IList<ProtectionComponentType>)kvp.Select(f => f.Key).ToList().AsReadOnly());
            // Entries with a null pane are filtered before grouping, so kvp.Key.Value cannot fail.
            // Each list holds one item per entry, not per distinct id: DataEncryption maps to
            // KesDataEncryption four times, and Edr maps to EdrOptimum and EdrCloud.
            _eventsTypeToFeature = _featureInfo.Where(fi => fi.Value.PaneType != null).GroupBy(fi => fi.Value.PaneType).ToDictionary(kvp => kvp.Key.Value, kvp => (IList<FeatureId>)kvp.Select(f => f.Value.FeatureId).ToList());
        }

        /// <summary>
        /// Converts ComponentType to ProfileName
        /// </summary>
        /// <param name="componentType">Component type.</param>
        public ProfileName ToProfileName(ProtectionComponentType componentType)
        {
            // The indexer throws KeyNotFoundException for a component type with no entry in the
            // merged table.
            return _featureInfo[componentType].ProfileName;
        }

        /// <summary>
        /// Converts ProfileName to ComponentType
        /// </summary>
        /// <param name="profileName">Profile name to be converted.</param>
        /// <param name="componentType">Conversion result. Default value if conversion is not possible.</param>
        public bool TryConvertToComponentType(ProfileName profileName, out ProtectionComponentType componentType)
        {
            // Uses the reverse map, so any profile name added by specific features is found; on
            // failure componentType is set to the enum default.
            return _componentTypes.TryGetValue(profileName, out componentType);
        }

        /// <summary>
        /// Converts ProfileName to ComponentType
        /// </summary>
        /// <param name="profileName">Profile name to be converted.</param>
        public ProtectionComponentType ToComponentType(ProfileName profileName)
        {
            // Throws KeyNotFoundException for an unknown profile name; use
            // TryConvertToComponentType when the name may be absent.
            return _componentTypes[profileName];
        }

        /// <summary>
        /// Converts ComponentType to IProductFeature
        /// </summary>
        /// <param name="componentType">component type</param>
        public IProductFeature ToFeature(ProtectionComponentType componentType)
        {
            // First call triggers the lazy factory; an unknown component type throws in
            // ToFeatureId before the provider is touched.
            return _featuresProvider.Value.GetFeatureById(ToFeatureId(componentType));
        }

        /// <summary>
        /// Converts ComponentType to FeatureId
        /// </summary>
        /// <param name="componentType">Component type.</param>
        public FeatureId ToFeatureId(ProtectionComponentType componentType)
        {
           // Throws KeyNotFoundException for a component type with no entry, as ToProfileName
           // does.
           return _featureInfo[componentType].FeatureId;
        }

        /// <summary>
        /// Converts FeatureId to list of ComponentType
        /// </summary>
        /// <param name="featureId">Feature Id.</param>
        public IList<ProtectionComponentType> ToComponentTypes(FeatureId featureId)
        {
            // An unknown feature id yields the shared empty array instead of null, so callers can
            // enumerate the result without a check.
            return _featureToComponentTypes.GetValueOrDefault(featureId, _emptyComponentTypes);
        }

        /// <summary>
        /// Converts ComponentType to EventsPaneType
        /// </summary>
        /// <param name="protectionComponentType">Protection component type.</param>
        public EventsPaneType? ToEventsType(ProtectionComponentType protectionComponentType)
        {
            // Returns null both for a component type with no entry and for an entry without a
            // pane, so the caller cannot tell the two apart; unlike the other lookups by component
            // type, this one never throws.
            return _featureInfo.TryGetValue(protectionComponentType, out var featureInfo) ? featureInfo.PaneType : null;
        }

        /// <summary>
        /// Converts EventsPaneType to FeatureId
        /// </summary>
        /// <param name="eventsPaneType">Events pane type.</param>
        public IList<FeatureId> ToFeatureId(EventsPaneType eventsPaneType)
        {
            // A known pane returns the stored list instance itself, which is not read-only; an
            // unknown pane gets a new empty list on each call.
            return _eventsTypeToFeature.TryGetValue(eventsPaneType, out var featureId) ? featureId : new List<FeatureId>();
        }

        /// <summary>
        /// Adds additional features serving as part of particular implementation.
        /// </summary>
        /// <param name="specificFeatures">Additional features.</param>
        private void AddSpecificFeatures([NotNull] IDictionary<ProtectionComponentType, FeatureInfo> specificFeatures)
        {
            // Runs once per instance during construction, so the merge affects only this
            // converter's table.
            foreach (var feature in specificFeatures)
            {
                // Indexer assignment replaces a built-in entry with the same key and adds a new
                // one otherwise, so a derived class can both override and extend the table.
                _featureInfo[feature.Key] = feature.Value;
            }
        }

        /// <summary>
        /// Component specific whole feature info.
        /// </summary>
        protected struct FeatureInfo
        {
            /// <summary>
            /// The pane parameter defaults to null, which marks a component that has no events
            /// pane; such entries are skipped when the pane map is built.
            /// </summary>
            public FeatureInfo(ProfileName profileName, FeatureId featureId, EventsPaneType? paneType = null)
            {
                ProfileName = profileName;
                FeatureId = featureId;
                PaneType = paneType;
            }

            public ProfileName ProfileName { get; }

            public FeatureId FeatureId { get; }

            /// <summary>
            /// Nullable because not every component has an events pane; ToEventsType passes this
            /// value through unchanged.
            /// </summary>
            public EventsPaneType? PaneType { get; }
        }
    }
}
