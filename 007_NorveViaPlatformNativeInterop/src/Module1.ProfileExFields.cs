using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

/// <summary>
/// The Prague struct fields that ProfileEx and ProfileExList read by short name: the embedded profile list
/// record (unx), the task reports list (unw) and the list of profile records (uhu).
/// </summary>
internal partial class Module1
{
    internal static ProfileExList unx(IStructHolder holder, ulong offset, ulong size, ulong id)
        => NativeFieldAccess.ReadStruct<ProfileExList>(holder, offset, size, id);

    internal static IExtendedList<TaskReportDsc> unw(IStructHolder holder, ulong offset, ulong size, ulong id)
        => NativeFieldAccess.ReadStructList<TaskReportDsc>(holder, offset, size, id);

    internal static IExtendedList<PragueStruct> uhu(IStructHolder holder, ulong offset, ulong size, ulong id)
        => NativeFieldAccess.ReadStructList<PragueStruct>(holder, offset, size, id);
}
