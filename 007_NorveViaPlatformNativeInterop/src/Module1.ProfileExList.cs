using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

/// <summary>
/// The list field ProfileExList.2.cs reads by short name (vfd): the profiles list of a ProfileEx, a
/// native vector of serializables of any Prague struct, read as the base wrapper.
/// </summary>
internal partial class Module1
{
    internal static IExtendedList<PragueStruct> vfd(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<PragueStruct>(holder, offset, size, field);
}
