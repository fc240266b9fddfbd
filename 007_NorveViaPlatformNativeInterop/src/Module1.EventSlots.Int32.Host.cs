// Stand-in: native entry points of the product's host that Module1.EventSlots.Int32.cs calls (the marshal-context release, the
// notification-centre variant copies and destructor, the eka fg constructor), declared as the other host entry points
// are (Module1.Host.cs). The native host can't be had here; nothing implements them.
using eka;
using System.Runtime.CompilerServices;
using System.Security;
using types = eka.types;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void vcq(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void abyb(types.variant_t* p0, types.variant_t* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void aaum(types.variant_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void aatz(types.variant_t* p0, types.variant_t* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void aatz(types.variant_t* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void vbd(fg* p0);
}
