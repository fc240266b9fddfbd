/*
 * Bridges two native activation event interfaces to managed handlers. Each stub pairs a vtable
 * pointer with a GCHandle. Each proxy class offers _SetManagedObject, which retargets that handle,
 * and one event entry that reads the handle back, calls the handler and maps the result to 0, 1 or
 * -2147483534. The handle must already be allocated, because both paths only read or replace its
 * target.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;

using NorveVia.UI.Clr.Marshalling;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
[StructLayout(LayoutKind.Explicit)]
internal struct UcpHybridActivationScenarioRevokedEventsStub
{
    [FieldOffset(0)]
    public IntPtr vtable;
    [FieldOffset(8)]
    public IntPtr managedWrapper;
}

[StructLayout(LayoutKind.Explicit)]
internal struct UcpScenarioRejectedEventsStub
{
    [FieldOffset(0)]
    public IntPtr vtable;
    [FieldOffset(8)]
    public IntPtr managedWrapper;
}

internal static class UcpHybridActivationScenarioRevokedEvents_ServerMethodProxyImplementations
{
    /// <summary>
    /// Changes the target in place, so the IntPtr stored in the native stub stays valid. Passing
    /// null detaches the handler, and later events then return 1.
    /// </summary>
    internal unsafe static void _SetManagedObject(
        UcpHybridActivationScenarioRevokedEventsStub* @this,
        IUcpHybridActivationScenarioRevokedEvents? @object
    )
    {
        var handle = GCHandle.FromIntPtr(@this->managedWrapper);
        // GCHandle is a struct, but setting Target acts on the shared underlying handle, so the
        // change is visible through the stub's stored IntPtr.
        handle.Target = @object;
    }

    internal unsafe static int _OnUcpHybridActivationScenarioRevoked_Ptr(
        UcpHybridActivationScenarioRevokedEventsStub* @this,
        eka.types.fb* scenarioId
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IUcpHybridActivationScenarioRevokedEvents;
        if (self is null) return 1;
        try
        {
            // scenarioId is converted through eka.types.fb's ToManaged before the handler sees it.
            var _result = self.OnUcpHybridActivationScenarioRevoked(
                scenarioId->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }
}
internal static class UcpScenarioRejectedEvents_ServerMethodProxyImplementations
{
    internal unsafe static void _SetManagedObject(
        UcpScenarioRejectedEventsStub* @this,
        IUcpScenarioRejectedEvents? @object
    )
    {
        var handle = GCHandle.FromIntPtr(@this->managedWrapper);
        handle.Target = @object;
    }

    internal unsafe static int _OnUcpScenarioRejected_Ptr(
        UcpScenarioRejectedEventsStub* @this
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IUcpScenarioRejectedEvents;
        if (self is null) return 1;
        try
        {
            // Takes no payload, so a rejection is reported only through the handler's bool.
            var _result = self.OnUcpScenarioRejected();

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }
}
} // namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
