using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;

namespace NorveVia.Kis.UI.Services.Settings.CompatibilityLayer
{
    /// <summary>
    /// The compatibility layer's ids of the settings that the settings manager opens.
    /// </summary>
    public static class CompatibilityLayerSettingsIds
    {
        public const CompatibleSettingsId ExclusionsSettingsId = CompatibleSettingsId.Exclusions;
        public const CompatibleSettingsId MailAvSettingsId = CompatibleSettingsId.MailAntivirus;
        public const CompatibleSettingsId AMSISettingsId = CompatibleSettingsId.AMSI;
        public const CompatibleSettingsId NetworkThreatProtectionSettingsId = CompatibleSettingsId.NetworkThreatProtection;
        public const CompatibleSettingsId TrafficMonitorSettingsId = CompatibleSettingsId.TrafficMonitor;
        public const CompatibleSettingsId WebAvSettingsId = CompatibleSettingsId.WebAntivirus;
        public const CompatibleSettingsId WebControlSettingsId = CompatibleSettingsId.WebControl;
        public const CompatibleSettingsId FileAvSettingsId = CompatibleSettingsId.FileAntivirus;
        public const CompatibleSettingsId ApplicationSettingsSettingsId = CompatibleSettingsId.Application;
    }
}
