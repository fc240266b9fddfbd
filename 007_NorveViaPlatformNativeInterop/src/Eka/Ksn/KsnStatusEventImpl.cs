/*
 * Reports network status changes from native code to a managed IKsnStatusEvent. KsnStatusEventStub
 * holds a GCHandle that _SetManagedObject can retarget. _KsnAvailable_Ptr and
 * _KsnStatDataChanged_Ptr read that handle on each call. Like the other bridges here, each returns
 * 0 for true, 1 for false or no handler, and -2147483534 after a handled exception.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;

using NorveVia.UI.Clr.Marshalling;

namespace NorveVia.Platform.NativeInterop.Eka.Ksn
{
[StructLayout(LayoutKind.Explicit)]
internal struct KsnStatusEventStub
{
    [FieldOffset(0)]
    public IntPtr vtable;
    [FieldOffset(8)]
    public IntPtr managedWrapper;
}

internal static class KsnStatusEventKsn_ServerMethodProxyImplementations
{
    /// <summary>
    /// Retargets the existing handle in place. Null detaches the receiver, so both events then
    /// return 1.
    /// </summary>
    internal unsafe static void _SetManagedObject(
        KsnStatusEventStub* @this,
        IKsnStatusEvent? @object
    )
    {
        var handle = GCHandle.FromIntPtr(@this->managedWrapper);
        handle.Target = @object;
    }

    internal unsafe static int _KsnAvailable_Ptr(
        KsnStatusEventStub* @this,
        [MarshalAs(UnmanagedType.U1)] bool available
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IKsnStatusEvent;
        if (self is null) return 1;
        try
        {
            var _result = self.KsnAvailable(
                available
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _KsnStatDataChanged_Ptr(
        KsnStatusEventStub* @this
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IKsnStatusEvent;
        if (self is null) return 1;
        try
        {
            var _result = self.KsnStatDataChanged();

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }
}
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksn
