/*
 * Passes native key press and release notifications to a managed ISecureInputCallback.
 * SecureInputCallbackStub holds the GCHandle, and the proxy class, named
 * CryptoManagerCallback_ServerMethodProxyImplementations, resolves it on each call. Both entries
 * read two ushort values through pointers and hand them over by value. They return 0 for true, 1
 * for false or no handler, and -2147483534 after an exception.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;

using NorveVia.UI.Clr.Marshalling;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
[StructLayout(LayoutKind.Explicit)]
internal struct SecureInputCallbackStub
{
    [FieldOffset(0)]
    public IntPtr vtable;
    [FieldOffset(8)]
    public IntPtr managedWrapper;
}

internal static class CryptoManagerCallback_ServerMethodProxyImplementations
{
    internal unsafe static int _OnKeyPressed_Ptr(
        SecureInputCallbackStub* @this,
        ushort* scanCode,
        ushort* extScanCode
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ISecureInputCallback;
        if (self is null) return 1;
        try
        {
            // Both pointers are dereferenced inside the try, so they must point to readable ushort
            // values for the whole call. The handler only ever gets copies, never the pointers.
            var _result = self.OnKeyPressed(
                *scanCode,
                *extScanCode
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnKeyReleased_Ptr(
        SecureInputCallbackStub* @this,
        ushort* scanCode,
        ushort* extScanCode
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ISecureInputCallback;
        if (self is null) return 1;
        try
        {
            var _result = self.OnKeyReleased(
                *scanCode,
                *extScanCode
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
} // namespace NorveVia.Platform.NativeInterop.Eka.Bl
