// The settings exchange interfaces, moved out of CompatibilityLayerInterfaces.cs so that the
// rest of that file builds while the settings structs these lists carry are still left out.
namespace NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer {
  using Details;
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using UI.Framework.Eka.NativeServices;
  using Generic;

  [Interface(Id = 0xE7079E3D)]
  public interface ISettingsExporter : IUnknownInterface {
    /// <summary>
    /// Each export writes the given lists to filePath. Group lists are passed together with the
    /// items that belong to them.
    /// </summary>
    ResultCode ExportScanExclusions(string filePath, System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ScanExclusionSettings> scanExclusions, System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExclusionGroup> groups);
    ResultCode ExportTrustedApplications(string filePath, System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.TrustedApplicationSettings> trustedApps, System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExclusionGroup> groups);
    ResultCode ExportTrustedDevices(string filePath, System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.TrustedDevice> trustedDevices);
    ResultCode ExportAACExclusions(String filePath, System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.HeuristicGroup> heuristics);
    ResultCode ExportFileAndRegistryMonitorRules(string filePath, System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileAndRegistryMonitorRule> monitorRules);
  };

  [Interface(Id = 0x854E381B)]
  public interface ISettingsImporter : IUnknownInterface {
    /// <summary>
    /// Import fills the lists passed by ref. Exclusions and trusted applications come back together
    /// with their groups.
    /// </summary>
    ResultCode ImportScanExclusions(string filePath, ref System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ScanExclusionSettings> scanExclusions, ref System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExclusionGroup> groups);
    ResultCode ImportTrustedApplications(string filePath, ref System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.TrustedApplicationSettings> trustedApps, ref System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExclusionGroup> groups);
    ResultCode ImportTrustedDevices(string filePath, ref System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.TrustedDevice> trustedDevices);
    ResultCode ImportAACExclusions(String filePath, ref System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.HeuristicGroup> heuristics);
    ResultCode ImportFileAndRegistryMonitorRules(string filePath, ref System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileAndRegistryMonitorRule> monitorRules);
  };

}
