/*
 * Extends the platform settings manager with Kart-specific settings. Each one is exposed as an
 * ICompatibilityLayerSettings over the Settings type of one component namespace. Every imported
 * namespace declares its own type named Settings, so the property types are written fully
 * qualified; the short name would be ambiguous.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.BehaviourDetection;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ExploitPrevention;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.RemediationEngine;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kart.UI.Services.Settings
{
    public interface ISettingsManager : IPlatformSettingsManager
    {
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.BehaviourDetection.Settings> BehaviourDetectionSettings { get; }
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ExploitPrevention.Settings> ExploitPreventionSettings { get; }
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.RemediationEngine.Settings> RemediationEngineSettings { get; }
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone.Settings> TrustedZoneSettings { get; }
        ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications.Settings> NotificationsSettings { get; }
        /// <summary>
        /// The new keyword hides the ApplicationSettings of IPlatformSettingsManager behind a
        /// Kart-specific type. A caller that holds the base interface gets the base member, not
        /// this one.
        /// </summary>
        new ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.Settings> ApplicationSettings { get; }
    }
}
