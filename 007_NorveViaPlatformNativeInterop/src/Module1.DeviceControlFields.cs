using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

/// <summary>
/// The device-control and group-update struct fields that Structs/Structs.DeviceControl.cs reads by short name and
/// no Module1 file declared: embedded structs are views on the owner's memory at the offset, lists
/// are the native vectors there (vjd is Module1.16's ulr, the principal list under its other name).
/// </summary>
internal partial class Module1
{
    internal static UpdateTaskSettings viq(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<UpdateTaskSettings>(holder, offset, size, field);

    internal static DcExtendedBluetoothSettings vif(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<DcExtendedBluetoothSettings>(holder, offset, size, field);

    internal static DcAntiBridgingSettings vig(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<DcAntiBridgingSettings>(holder, offset, size, field);

    internal static DcFileOperationsMonitoringSettings vih(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<DcFileOperationsMonitoringSettings>(holder, offset, size, field);

    internal static DcWirelessNetworkSettings vij(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<DcWirelessNetworkSettings>(holder, offset, size, field);

    internal static DcSchedule vin(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<DcSchedule>(holder, offset, size, field);

    internal static DcFileFormatFilter vio(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<DcFileFormatFilter>(holder, offset, size, field);

    internal static IExtendedList<DcInterval> vii(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<DcInterval>(holder, offset, size, field);

    internal static IExtendedList<DcTrustedDevice> vik(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<DcTrustedDevice>(holder, offset, size, field);

    internal static IExtendedList<DcAccessRule> vil(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<DcAccessRule>(holder, offset, size, field);

    internal static IExtendedList<DcAntiBridgingRule> vim(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<DcAntiBridgingRule>(holder, offset, size, field);

    internal static IExtendedList<DcTrustedWirelessNetwork> vip(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<DcTrustedWirelessNetwork>(holder, offset, size, field);

    internal static IExtendedList<DcPrincipal> vjd(IStructHolder holder, ulong offset, ulong size, ulong field)
        => ulr(holder, (uint)offset, (uint)size, (uint)field);
}
