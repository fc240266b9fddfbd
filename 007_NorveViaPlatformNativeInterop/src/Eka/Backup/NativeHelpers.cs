// The field reads that the draft backup records (DraftBackupTaskInfoProperties.cs) call through
// NativeHelpers and the Details helpers do not declare: ids and times (static extensions, so
// NativeHelpers itself stays as it is). A native id is read and written by the native product (Module1), a
// time is seconds since 1 Jan 1970.
using System;
using System.Runtime.CompilerServices;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class DraftBackupTaskInfoNativeHelpers
    {
        extension(NativeHelpers)
        {
            public static unsafe char* GetIdChars(eka.types.id_field* id) => Module1.ReadNativeId(id);

            public static DateTime ToDateTime(global::datetime_t time) => Module1.FromUnixSeconds(time);
        }
    }
}

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe char* ReadNativeId(eka.types.id_field* id);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void WriteNativeId(eka.types.id_field* id, string value);
}

namespace eka.types
{
    // A native id field (32 bytes in the draft record, as the offsets of its neighbours give); the
    // layout is inferred, its text is read by the native product only.
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct id_field
    {
    }
}
