// Native entry points of the optional values that the safe-banking records read (SafeBanking.Fields.ka.cs),
// declared as the other optional entry points are (054 WifiProtection/Module1.Optional.ka.cs), and the read
// of NavigateParams' request method (SafeBrowser/NavigateParams.cs): a 4-byte value read in its slot, as the
// other wrappers read their fixed-size fields.
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(NativeLayouts.bcx* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe byte* GetOptionalValue(NativeLayouts.bcx* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(NativeLayouts.Record28* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ulong* GetOptionalValue(NativeLayouts.Record28* p0);

    /// <summary>An optional native flag as a nullable one: null when it holds no value.</summary>
    internal static unsafe bool? ReadOptionalFlag(NativeLayouts.bcx* from) => IsOptionalEmpty(from) ? null : *GetOptionalValue(from) != 0;

    /// <summary>An optional native 64-bit value as a nullable one: null when it holds no value.</summary>
    internal static unsafe ulong? ReadOptionalTime(NativeLayouts.Record28* from) => IsOptionalEmpty(from) ? null : *GetOptionalValue(from);

    internal static unsafe uint ReadNativeUInt32(NativeLayouts.NativeIntSlot003* slot) => *(uint*)slot;
}
