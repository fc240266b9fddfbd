using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;

/// <summary>
/// The field reads and writes of the password protection records (PasswordProtectionSettings,
/// PrincipalAllowedAreas, CustomProtectionSettings): offset and size in bytes of the field, then the
/// field's number for reads; each does the work of the NativeFieldAccess member of its kind.
/// </summary>
internal partial class Module1
{
    internal static string uoy(IStructHolder holder, ulong offset, ulong size, ulong id)
        => NativeFieldAccess.ReadString(holder, offset, size, id);

    internal static void uox(string value, IStructHolder holder, ulong offset, ulong size)
        => NativeFieldAccess.WriteString(value, holder, offset, size);

    internal static IExtendedList<PrincipalAllowedAreas> unt(IStructHolder holder, ulong offset, ulong size, ulong id)
        => NativeFieldAccess.ReadStructList<PrincipalAllowedAreas>(holder, offset, size, id);

    internal static IExtendedList<CustomProtectionSettings> uns(IStructHolder holder, ulong offset, ulong size, ulong id)
        => NativeFieldAccess.ReadStructList<CustomProtectionSettings>(holder, offset, size, id);
}

/// <summary>
/// The embedded notification block of BLSettings: a view on the owner's memory at the offset.
/// </summary>
internal partial class Module1
{
    internal static BLNotifySettingsCommon yla(IStructHolder holder, ulong offset, ulong size, ulong id)
        => NativeFieldAccess.ReadStruct<BLNotifySettingsCommon>(holder, offset, size, id);
}
