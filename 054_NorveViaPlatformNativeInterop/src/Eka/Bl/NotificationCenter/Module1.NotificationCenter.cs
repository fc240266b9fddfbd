using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// The entry points that the notification-center and UCP facade settings wrappers call: gfs turns a
/// native timestamp into a DateTime, gjr assigns one native FacadeParameters record to another
/// (a native copy, declared as the other native entry points are, Module1.NativeText.cs);
/// GetNarrowChars gives the characters of a native narrow string.
/// </summary>
internal partial class Module1
{
    internal static System.DateTime gfs(eka.datetime_t time)
    {
        return FromUnixSeconds(time);
    }

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ucp.facade.FacadeParameters* gjr(ucp.facade.FacadeParameters* self, ucp.facade.FacadeParameters* source);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* GetNarrowChars(eka.types.basic_string_char* p0);
}
