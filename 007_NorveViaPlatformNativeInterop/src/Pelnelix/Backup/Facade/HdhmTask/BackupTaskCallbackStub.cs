/*
 * Declares BackupTaskCallbackStub, an opaque struct for native code: one private Int64 padded to
 * 24 bytes by Size = 24 with default packing, so managed code cannot read or set its contents.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Pelnelix.Backup.Facade.Window;

namespace NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask
{
    [StructLayout(LayoutKind.Sequential, Pack = 0, Size = 24)]
    [NativeCppClass]
    internal struct BackupTaskCallbackStub
    {
        private Int64 reserved;
    }
}
