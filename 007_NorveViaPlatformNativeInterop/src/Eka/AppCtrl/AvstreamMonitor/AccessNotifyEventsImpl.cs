/*
 * Lets native code deliver an end-of-access event to a managed IAccessNotifyEvents object. The
 * native side holds an AccessNotifyEventsStub whose managedWrapper field carries a GCHandle.
 * _OnEndAccess_Ptr resolves that handle, converts the event with ToManaged and calls the handler.
 * It then reduces the outcome to an int status for the native caller.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;

using NorveVia.UI.Clr.Marshalling;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
[StructLayout(LayoutKind.Explicit)]
internal struct AccessNotifyEventsStub
{
    [FieldOffset(0)]
    public IntPtr vtable;
    [FieldOffset(8)]
    public IntPtr managedWrapper;
}

internal static class AccessNotify_ServerMethodProxyImplementations
{
    internal unsafe static int _OnEndAccess_Ptr(
        AccessNotifyEventsStub* @this,
        app_ctrl.avstream_monitor.AccessNotifyEvent* eventInfo
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IAccessNotifyEvents;
        // A handle whose target is null, or is not an IAccessNotifyEvents, yields 1 without
        // calling anything.
        if (self is null) return 1;
        try
        {
            var _result = self.OnEndAccess(
                eventInfo->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            // The exception policy runs first, and this fixed code then replaces the 0/1 answer so
            // the native caller can tell a throw apart from a false result.
            return -2147483534;
        }
    }
}
} // namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
