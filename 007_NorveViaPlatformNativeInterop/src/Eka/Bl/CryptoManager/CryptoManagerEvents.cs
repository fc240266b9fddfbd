/*
 * Forwards native encrypted-disk events to a managed ICryptoManagerEvents handler.
 * CryptoManagerEventsStub stores a GCHandle that _SetManagedObject can retarget. Each _On..._Ptr
 * method reads that handle back on every call. Begin, converted and password-changed events pass
 * an eka.types.ei path. Created, mounted, unmounted and deleted pass CryptoDiskEventArgs. Failure,
 * found-existing and progress each carry their own argument type. Every method converts its
 * argument with ToManaged, calls the handler and returns 0 for true, 1 for false or no handler,
 * and -2147483534 after the exception policy has handled a throw.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;

using NorveVia.UI.Clr.Marshalling;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
{
[StructLayout(LayoutKind.Explicit)]
internal struct CryptoManagerEventsStub
{
    [FieldOffset(0)]
    public IntPtr vtable;
    [FieldOffset(8)]
    public IntPtr managedWrapper;
}

internal static class CryptoManager_ServerMethodProxyImplementations
{
    /// <summary>
    /// Replaces the handle's target rather than allocating a new handle, so the pointer already
    /// stored in the stub stays valid. Null silences all the handlers below, which then return 1.
    /// </summary>
    internal unsafe static void _SetManagedObject(
        CryptoManagerEventsStub* @this,
        ICryptoManagerEvents? @object
    )
    {
        var handle = GCHandle.FromIntPtr(@this->managedWrapper);
        handle.Target = @object;
    }

    internal unsafe static int _OnCryptoDiskCreateBegin_Ptr(
        CryptoManagerEventsStub* @this,
        eka.types.ei* path
    )
    {
        // A target of the wrong type is treated like a missing one: the `as` cast gives null and
        // the method returns 1.
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // The path is converted before the call, so a ToManaged failure is routed to the
            // exception policy too.
            var _result = self.OnCryptoDiskCreateBegin(
                path->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnCryptoDiskCreated_Ptr(
        CryptoManagerEventsStub* @this,
        bl.crypto_manager.CryptoDiskEventArgs* eventArgs
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // Created, mounted, unmounted and deleted all share the CryptoDiskEventArgs type and
            // its conversion.
            var _result = self.OnCryptoDiskCreated(
                eventArgs->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnCryptoDiskMountBegin_Ptr(
        CryptoManagerEventsStub* @this,
        eka.types.ei* path
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // The mount start receives only the path, as the create start does; the args structure
            // comes with the mounted event.
            var _result = self.OnCryptoDiskMountBegin(
                path->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnCryptoDiskMounted_Ptr(
        CryptoManagerEventsStub* @this,
        bl.crypto_manager.CryptoDiskEventArgs* eventArgs
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // The handler's false becomes 1, which is also what native code sees when no handler
            // is attached.
            var _result = self.OnCryptoDiskMounted(
                eventArgs->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnCryptoDiskUnmountBegin_Ptr(
        CryptoManagerEventsStub* @this,
        eka.types.ei* path
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // The unmount start receives the path, matching the create and mount start handlers.
            var _result = self.OnCryptoDiskUnmountBegin(
                path->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnCryptoDiskUnmounted_Ptr(
        CryptoManagerEventsStub* @this,
        bl.crypto_manager.CryptoDiskEventArgs* eventArgs
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // Converted from CryptoDiskEventArgs, like the other completion events.
            var _result = self.OnCryptoDiskUnmounted(
                eventArgs->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnCryptoDiskDeleted_Ptr(
        CryptoManagerEventsStub* @this,
        bl.crypto_manager.CryptoDiskEventArgs* eventArgs
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // Deletion has no separate begin entry here; only this args-based event is forwarded.
            var _result = self.OnCryptoDiskDeleted(
                eventArgs->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnCryptoDiskFailed_Ptr(
        CryptoManagerEventsStub* @this,
        bl.crypto_manager.CryptoDiskFailedEventArgs* eventArgs
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // Failures use CryptoDiskFailedEventArgs, a type distinct from the success events.
            var _result = self.OnCryptoDiskFailed(
                eventArgs->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnCryptoDiskConverted_Ptr(
        CryptoManagerEventsStub* @this,
        eka.types.ei* path
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // Receives just the path, with no args structure.
            var _result = self.OnCryptoDiskConverted(
                path->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnCryptoDiskChangedPassword_Ptr(
        CryptoManagerEventsStub* @this,
        eka.types.ei* path
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // Like conversion, a password change passes only the path.
            var _result = self.OnCryptoDiskChangedPassword(
                path->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnFoundExistingCryptoDisk_Ptr(
        CryptoManagerEventsStub* @this,
        bl.crypto_manager.FoundExistingCryptoDiskEventArgs* eventArgs
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // FoundExistingCryptoDiskEventArgs is converted with its own ToManaged before the
            // handler runs.
            var _result = self.OnFoundExistingCryptoDisk(
                eventArgs->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnCryptoDiskProgress_Ptr(
        CryptoManagerEventsStub* @this,
        bl.crypto_manager.CryptoDiskProgressEventArgs* eventArgs
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICryptoManagerEvents;
        if (self is null) return 1;
        try
        {
            // Progress may be raised many times, and each call repeats the handle lookup and the
            // argument conversion.
            var _result = self.OnCryptoDiskProgress(
                eventArgs->ToManaged()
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
} // namespace NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager
