// Native entry points of the optional day counts that KisLicenseInfo reads (hjk for the unsigned ones, hln for the
// signed LicenseDaysAfter), declared as the other optional entry points are (VpnProviderRegionalSettings.Native.cs).
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.acl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint* GetOptionalValue(eka.acl* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.ry* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int* GetOptionalValue(eka.ry* p0);

    /// <summary>
    /// Reads an optional native unsigned number: null when the optional holds no value.
    /// </summary>
    internal static unsafe uint? hjk(eka.acl* from)
    {
        if (IsOptionalEmpty(from))
        {
            return null;
        }
        return *GetOptionalValue(from);
    }

    /// <summary>
    /// Reads an optional native signed number: null when the optional holds no value.
    /// </summary>
    internal static unsafe int? hln(eka.ry* from)
    {
        if (IsOptionalEmpty(from))
        {
            return null;
        }
        return *GetOptionalValue(from);
    }
}
