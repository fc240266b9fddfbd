/*
 * Forwards native storage-list notifications to a managed IStorageManagerEvents handler.
 * StorageManagerEventsStub carries the GCHandle that each proxy method looks up. Added and updated
 * events convert a StorageInfo. Deleted converts an eka.types.ei value. The list-changed event
 * carries no data. All four methods share one result mapping: 0 when the handler returns true, 1
 * when it returns false or no handler is attached, and -2147483534 once the exception policy has
 * handled a throw.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;

using NorveVia.UI.Clr.Marshalling;

namespace NorveVia.Platform.NativeInterop.Eka.Backup
{
[StructLayout(LayoutKind.Explicit)]
internal struct StorageManagerEventsStub
{
    [FieldOffset(0)]
    public IntPtr vtable;
    [FieldOffset(8)]
    public IntPtr managedWrapper;
}

internal static class StorageManager_ServerMethodProxyImplementations
{
    internal unsafe static int _OnStorageAdded_Ptr(
        StorageManagerEventsStub* @this,
        backup.StorageInfo* storage
    )
    {
        // The lookup happens on every call, so swapping the handle's target changes the receiver
        // for later events without touching native code.
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IStorageManagerEvents;
        if (self is null) return 1;
        try
        {
            // The StorageInfo copy is made before the handler runs, so the handler gets a managed
            // value rather than the native pointer.
            var _result = self.OnStorageAdded(
                storage->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnStorageUpdated_Ptr(
        StorageManagerEventsStub* @this,
        backup.StorageInfo* storage
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IStorageManagerEvents;
        if (self is null) return 1;
        try
        {
            var _result = self.OnStorageUpdated(
                storage->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnStorageDeleted_Ptr(
        StorageManagerEventsStub* @this,
        eka.types.ei* guid
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IStorageManagerEvents;
        if (self is null) return 1;
        try
        {
            // Unlike added and updated, deletion passes only the eka.types.ei value, converted by
            // its own ToManaged.
            var _result = self.OnStorageDeleted(
                guid->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnStorageListChanged_Ptr(
        StorageManagerEventsStub* @this
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IStorageManagerEvents;
        if (self is null) return 1;
        try
        {
            // No arguments cross the boundary, so only the handler's bool decides the result.
            var _result = self.OnStorageListChanged();

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }
}
} // namespace NorveVia.Platform.NativeInterop.Eka.Backup
