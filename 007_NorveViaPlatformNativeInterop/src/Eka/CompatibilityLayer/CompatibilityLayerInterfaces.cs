/*
 * Lets managed code read and write component and task settings as EkaStruct values. It maps those
 * settings to and from preset levels and receives change notifications keyed by a 32-bit id. The
 * ids come from the CompatibleSettingsId enum. A 24-byte opaque struct matches a native class
 * layout with only padding visible to managed code.
 */
namespace NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer {
  using Details;
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using UI.Framework.Eka.NativeServices;
  using Generic;

  [Interface(Id = 0xB244855F)]
  public interface ICompatibleSettingsAdapter : IUnknownInterface {
    /// <summary>
    /// CompatibleSettingsId has a UInt32 base, so its values cast directly to this id and to the id
    /// passed to OnChanged.
    /// </summary>
    ResultCode GetSettings(UInt32 id, out EkaStruct settings);
    ResultCode ApplyUnlockedSettings(EkaStruct settings);
    /// <summary>
    /// GetSettingsByLevel and GetLevelBySettings map between a preset level and a settings struct
    /// in opposite directions.
    /// </summary>
    ResultCode GetSettingsByLevel(uint id, SettingsLevel level, out EkaStruct settings);
    ResultCode GetLevelBySettings(EkaStruct settings, out SettingsLevel level);

    ResultCode GetTaskSettings(string taskId, out EkaStruct settings);
    ResultCode ApplyTaskSettings(string taskId, EkaStruct settings);
  }


  [Interface(Id = 0x1A5B2D65)]
  public interface ICompatibleSettingsEvents : IUnknownInterface {
    // Returns true if handled
    [return: MarshalAs(UnmanagedType.U1)]
    bool OnChanged(UInt32 id);
  }

  public enum CompatibleSettingsId : UInt32 {
    FileAntivirus = 0x4B741D57,
    MailAntivirus = 0x265F2C1D,
    Ksn = 0xFF7A5642,
    WebAntivirus = 0xDA3D6211,
    WebControl = 0x63E770B7,
    EnterpriseApplicationControl = 0xB96F0D22,
    Firewall = 0xFB81B3D1,
    Hips = 0xCF9370D5,
    KATA = 0x36271F4D,
    FileEncryption = 0x7AC1DBAA,
    DiskEncryption = 0x895EDEE6,
    KeyboardAuthorization = 0x0CAF9927,
    Application = 0x1D3E35BD,
    Exclusions = 0x852D0287,
    TrafficMonitor = 0x44E2B601,
    BehaviorDetection = 0xE9221213,
    ExploitPrevention = 0x49C71A58,
    RemediationEngine = 0x87624FEC,
    DeviceControl = 0x0AEA3307,
    NetworkThreatProtection = 0x55B2467A,
    ContextScan = 0x9317F10F,
    AMSI = 0x339E619D,
    AdaptiveAnomaliesControl = 0xA9084F82,
    CASB = 0xF8E8EFDA,
    LogInspectorSettings = 0xFE21E425,
    FileIntegrityMonitorSettings = 0x2E90D23D,
    KSVLA = 0x6772249F,
    SystemIntegrityMonitorSettings = 0xAD3D1C24,
    SystemIntegrityMonitorOnDemandSettings = 0xC5186368,
    SystemIntegrityCreateSnapshotSettings = 0x1F85112E,
    Siem = 0x65F112DF,
    RaVpnSettings = 0x54953E51
  }


  /// <summary>
  /// Members take implicit values 0 through 7 in order, with GeneralDefault at 5. Inserting a
  /// member in the middle shifts every later value.
  /// </summary>
  public enum SettingsLevel : int
  {
    Default,
    HighPerformance,
    HighProtection,
    Custom,
    Reset,

    // Possible values for Basic Settings
    GeneralDefault,
    GeneralHighPerformance,
    GeneralHighProtection,
  };

  [StructLayout(LayoutKind.Sequential, Size=24)]
  [NativeCppClass] 
  struct CompatibleSettingsEventsStub
  {
    long _padding;
  }
}
