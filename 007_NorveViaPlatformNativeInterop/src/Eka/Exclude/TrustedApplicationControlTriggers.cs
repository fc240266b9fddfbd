/*
 * Lists the single-bit trigger values for a trusted-application exclusion, one per protection or
 * monitoring feature, carried as a 32-bit unsigned mask. Callers combine the values with bitwise
 * OR and test them with AND.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Exclude {
    using NorveVia.UI.Framework.Eka.NativeServices;

    public enum TrustedApplicationControlTriggers : uint {
        RealtimeFileProtection = 0x00000001,
        /// <summary>
        /// OpenFiles has the same bit as RealtimeFileProtection, so setting or testing one sets or
        /// tests the other, and a value of 1 can't tell the two names apart.
        /// </summary>
        OpenFiles = 0x00000001,
        Behavior = 0x00000010,
        ChildBehavior = 0x00000020,
        HipsNoInherit = 0x00000040, // "Inherit restrictions from parent process" - OFF = 64.
        DisableSelfProtection = 0x00000080,
        ChildBehaviorRecursive = 0x00000100,
        FileOperationIM = 0x00000200,
        RegistryEditIM = 0x00000400,
        AmsiScan = 0x00001000,
        IoavScan = 0x00002000,
        ConsoleInputMonitoringOff = 0x00004000,
        FileOperationIntegrityMonitoring = 0x00008000,
        RegistryOperationIntegrityMonitoring = 0x00010000,
        XdrTelemetryOff = 0x00020000,
        ApplicationLaunchControl = 0x00040000,
        ProcessMemoryScanOff = 0x00080000,
        KLObjects = 0x00100000,
        ChildRealtimeFileProtection = 0x00200000,
        ChildRealtimeFileProtectionRecursive = 0x00400000,
        RunExecutable = 0x00800000,
        ChildRunExecutable = 0x01000000,
        ChildRunExecutableRecursive = 0x02000000,
        ChildApplicationLaunchControl = 0x04000000,
        ChildApplicationLaunchControlRecursive = 0x08000000,
    }
}
