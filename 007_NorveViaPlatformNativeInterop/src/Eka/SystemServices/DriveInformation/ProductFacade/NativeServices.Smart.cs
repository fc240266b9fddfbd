/*
 * Declares SMART attribute ids and the status the product assigns to each attribute. Both are uint
 * enums with explicit values, so their numbers stay fixed across the native boundary.
 */
namespace NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade
{
    public enum SmartAttributeId : uint
    {
        /// <summary>
        /// The ids run without gaps from Unknown (0) to UnusedReservedBlockCount (0x1B, 27). A new
        /// id should take 0x1C so the run stays unbroken.
        /// </summary>
        Unknown = 0x00000000,
        ReadErrorRate = 0x00000001,
        SpinUpTime = 0x00000002,
        ReallocatedSectorsCount = 0x00000003,
        SeekErrorRate = 0x00000004,
        PowerOnHours = 0x00000005,
        SpinUpRetryCount = 0x00000006,
        PowerCycleCount = 0x00000007,
        EndToEndError = 0x00000008,
        ReportedUncErrors = 0x00000009,
        CommandTimeout = 0x0000000A,
        Temperature = 0x0000000B,
        HardwareEccRecovered = 0x0000000C,
        ReallocationEventCount = 0x0000000D,
        CurrentPendingSectorCount = 0x0000000E,
        UncorrectableSectorCount = 0x0000000F,
        SoftReadErrorRate = 0x00000010,
        DiskShift = 0x00000011,
        TotalWritten = 0x00000012,
        TotalRead = 0x00000013,
        PercentageLifetimeRemaining = 0x00000014,
        MaxEraseCycle = 0x00000015,
        TotalEraseCycle = 0x00000016,
        AverageEraseCycle = 0x00000017,
        AvailableSpare = 0x00000018,
        MediaWearoutIndicator = 0x00000019,
        UsedReservedBlockCount = 0x0000001A,
        UnusedReservedBlockCount = 0x0000001B,
    }

    /// <summary>
    /// Unknown is 0, so a default status means unknown rather than normal.
    /// </summary>
    public enum SmartAttributeStatus : uint
    {
        Unknown = 0x00000000,
        Normal = 0x00000001,
        Warning = 0x00000002,
        Bad = 0x00000003
    }
}
