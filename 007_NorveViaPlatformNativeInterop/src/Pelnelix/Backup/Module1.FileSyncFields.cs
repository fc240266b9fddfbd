using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

/// <summary>
/// The fields of the file sync (backup) Prague structs (Gen_FileSync.cs) that they read by short
/// name: the embedded backup info, the lists of folder mappings, excludes, file categories, file
/// ids to restore and the per-user product discovery statistics.
/// </summary>
internal partial class Module1
{
    // The native vector API table of the Prague vectors of signed 64-bit numbers.
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NorveVia.Platform.NativeInterop.tag_cVectorApi* Int64VectorApi();

    internal static BackupInfo vfs(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStruct<BackupInfo>(holder, offset, size, field);

    internal static IExtendedList<FolderMapping> vfr(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<FolderMapping>(holder, offset, size, field);

    internal static IExtendedList<ExcludedPath> vfq(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<ExcludedPath>(holder, offset, size, field);

    internal static IExtendedList<FileCategorySettings> vfp(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<FileCategorySettings>(holder, offset, size, field);

    internal static unsafe IExtendedList<long> vhv(IStructHolder holder, ulong offset, ulong size, ulong field)
        => new Int64PragueVector(new StructHolderFieldReference(holder, (byte*)holder.GetValue() + offset), Int64VectorApi());

    internal static IExtendedList<PrProductDiscoveryStatisticsBySid> vfo(IStructHolder holder, ulong offset, ulong size, ulong field)
        => NativeFieldAccess.ReadStructList<PrProductDiscoveryStatisticsBySid>(holder, offset, size, field);
}
