// Enums of the settings-compatibility policies that their policy values and callers name. Each is
// stored as a 32-bit int in the native record and cast without a range check, so only the members
// that callers name are listed here, in the order the callers give them; the native numbering is
// not in the code.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public enum ConnectionSecurity { }
    public enum HsdpStatus { }
    public enum SyslogFormat { }
    public enum SyslogProtocol { }
    public enum ScheduleType { Once, Hourly, EveryHour, EveryMinutes, Daily, Weekly, OnAppStart, OnLoginToWindows }
    public enum ScheduleMode { OnDemand, Continuously }
    public enum ScheduleEvery { }
    public enum ProxyAuthenticationMode { Invalid, Ntlm, Digest, Basic, NegotiateNtlm }
    public enum ProxyAuthenticationModeEx { Invalid, Ntlm, Digest, Basic, NegotiateNtlm }
    public enum PresetType { CustomPreset }
    public enum HowLongStoreExpiredPassword { }
    public enum DriveScanMode { Skip, Scan }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
    public enum CompoundFilesScanMode { Disabled, ExtractAndScan }
    public enum ScanMode { SCAN_ALL, SCAN_ALL_MTLRM, SCAN_ALL_SMART, SCAN_EXEC_ONLY, SCAN_READ_ONLY, SMART_MODE }
    public enum ScanFilter { NO_FILTER, SCAN_DEFINED_BY_EXT, SCAN_USER_DEFINED }
    public enum ScanAction { ACTION_ALLOW, ACTION_DENY, ACTION_TRIER_IF_FAILED_DENY, ACTION_TRIER_IF_FAILED_KILL }
    public enum HeuristicLevel { Disabled }
    public enum DetectBehavior { ADT, AIEST, AIEST_DIS }
    public enum ScanObjectType { Folder, File, Drive, FileMask, Memory, AllHardDrives, AllNetworkDrives, AllRemovableDrives, Regex, StartupObjects, KernelMemory, BootSectors }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    public enum ScanDirection { }
    public enum ScanAction { Deny, DisinfectOrDelete, TryToDisinfectOrBlock }
    public enum HeuristicLevel { None }
    public enum DetectBehavior { UsePerTypeAction, AutomaticDisinfect, BlockObject }
    public enum AttachmentsFilterAction { }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan
{
    public enum HeuristicLevel { }
    public enum ScanAction { }
    public enum CompoundFilesScanMode { Disabled, ExtractAndScan }
    public enum ScanFilter { }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public enum SnapshotCreationMode { }
    public enum EventSeverity { }
    public enum VerificationMode { }
    public enum MonitoringMode { ReadOnly }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AMSI
{
    public enum WorkMode { }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA
{
    public enum SelectionPath { }
    public enum SelectionMethod { }
    public enum DiscoveryMethod { Manual, SvmListOnly, SvmListAndIntegrationService }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    // The device-control callers name each verdict under more than one spelling; the spellings of one
    // verdict share its value, so every caller compares the same stored number.
    public enum Verdict { Allow, Deny, VERDICT_DEPENDS_ON_BUS, VERDICT_DEPENDS_ON_RULES, VERDICT_ALLOW = Allow, VERDICT_DENY = Deny, Verdict_DeviceControl_Allow = Allow }
    public enum BusType { }
    public enum DeviceType { HDD, FDD, COM, LPT, PRINT, INFRARED, IMAGE, MODEM, USB, BT, NET, FTP, HTTP, PNP, PCI, SCSI, PHONE, IRDA, WINCE, NOT_SUPPORTED, eDtTerminal, eDtVideo, eDtPrinter, eDtPrinterVirtual,
        NetworkPrinter, NetworkCamera, TrustedPrinter, BluetoothRadioDevice, CustomDevice, PortableDevice, Printer, SeDevice, MtpDevice, HidDevice, DEVC_BLUETOOTH, WiFi, DEVC_REMOVABLE_DISK, DeviceControl_DeviceType_Printer_Local, eDtBluetooth, eDtNetwork, DEVC_COMPACT_FLASH_DISK, DEVC_MEMORY_STICK_DISK, DEVC_CD_DVD_DISK, DEVC_WIFI, DEVC_INTELLECT_WIFI, LocalPrinter, BluetoothDevice }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection
{
    public enum Action { }
    public enum ProtectionScopeMode { WholeSystem, AllHardDrives, SpecificFolders }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.BehaviourDetection
{
    public enum Action { }
    public enum ProtectionScopeMode { }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExploitPrevention
{
    public enum Action { }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection
{
    public enum ProtectionMode { NoProtection, EnabledWithExclusions }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    public enum TestMode { Disabled, Enabled }
    public enum ModuleControlMode { Disabled, Enabled, UpdateSettings }
    public enum InclusionType { }
    public enum RuleState { Disabled, Enabled, Test }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
    public enum PermissionType { }
    public enum MacAddressType { }
    public enum SubnetTypeGlobal { }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings
{
    public enum DecodingErrorAction { Whitelist, BlockAll }
}
