namespace NorveVia.Platform.NativeInterop.Enums.Scan;

/// <summary>
/// The numbering mixes explicit and implicit values. SystemRestore = 14 starts a run: VulnPathes
/// 15, QScanSlow 16, QScan 17, Library 18, QScanFile 19, TaskThreats 20.
/// </summary>
public enum ScanObjectType : uint
{
    MyComputer = 0,
    Drive,
    Folder,
    File,
    Memory,
    StartUp,
    Mail,
    Drives,
    RemovableDrives,
    FixedDrives,
    NetworkDrives,
    BootSectors = 11,
    /// <summary>
    /// BootSectorsSlow is pinned to 21, just past the implicit run that ends at TaskThreats = 20.
    /// 13 is left unused.
    /// </summary>
    BootSectorsSlow = 21,
    Masked = 12,
    SystemRestore = 14,
    VulnPathes,
    QScanSlow,
    QScan,
    Library,
    QScanFile,
    TaskThreats,
    /// <summary>
    /// ScoObjects = 22, so KernelMemoryFast = 23.
    /// </summary>
    ScoObjects = 22,
    KernelMemoryFast,
    /// <summary>
    /// Folders = 32 starts a new run: RemovableHardDrives 33, NonRemovableHardDrives 34, MemorySlow
    /// 35, DriveSlow 36.
    /// </summary>
    Folders = 32,
    RemovableHardDrives,
    NonRemovableHardDrives,
    MemorySlow,
    DriveSlow,
    All,
    OpticalMedia,
    Regex,
    // The scan task manager adds each removable path once more as a container (no value is given anywhere: the next free one).
    Container,
}
