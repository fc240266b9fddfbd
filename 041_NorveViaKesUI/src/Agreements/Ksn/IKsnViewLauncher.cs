using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Agreements.Ksn;

using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings;

/// <summary>
/// Opens the KSN settings page, the KSN agreement (for settings being edited or at startup) and
/// the KSN regulations.
/// </summary>
public interface IKsnViewLauncher
{
    void ShowKesKsnSettings();

    void ShowKesKsnAgreements(ICompatibilityLayerSettings<Settings> settings);

    void ShowKesKsnAgreements(KsnAgreementStartupInfo startupInfo);

    void ShowKesKsnRegulations();
}
