using System;
using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Members of Module1 that the licensing wrappers call and that no Module1 file declared: the native key
/// record's copy (native code of this mixed-mode assembly, declared as Module1.19 declares its native
/// helpers) and the guid reader in the NativeLayouts spelling that TicketIdT passes.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignKeyInfo(kes_platform.licensing.key_info_t* to, kes_platform.licensing.key_info_t* from);

    internal static unsafe Guid ToGuid(NativeLayouts.guid_t* from)
    {
        return ToManagedGuid(from);
    }
}
