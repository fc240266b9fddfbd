using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

/// <summary>
/// The Prague struct fields that the update task settings (Structs/Structs.UpdateTaskSettings.cs) and
/// UpdateSettings.2.cs read by short name: the four records embedded in an UpdateTaskSettings (a view on
/// its own memory at the offset) and the update sources vector of an UpdateSettings.
/// </summary>
internal partial class Module1
{
    internal static UpdateSettings viu(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<UpdateSettings>(holder, offset, size, field);

    internal static RetranslationSettings vit(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<RetranslationSettings>(holder, offset, size, field);

    internal static PatchesSettings vis(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<PatchesSettings>(holder, offset, size, field);

    internal static OperationalSettings vir(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<OperationalSettings>(holder, offset, size, field);

    internal static IExtendedList<UpdateSource> viv(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<UpdateSource>(holder, offset, size, field);
}
