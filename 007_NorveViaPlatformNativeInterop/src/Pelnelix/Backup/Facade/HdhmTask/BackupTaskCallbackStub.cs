using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeServices;

using CppVector = NorveVia.Platform.NativeInterop.Details.StlContainers.DefaultCppVector<byte>;
using NorveVia.Platform.NativeInterop.Pelnelix.Backup;
using NorveVia.Platform.NativeInterop.Pelnelix.Backup.Facade.Window;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Backup.Facade.HdhmTask
{
    /// <summary>
    /// Opaque 24-byte native callback placeholder; Size sets the layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 0, Size = 24)]
    [NativeCppClass]
    internal struct BackupTaskCallbackStub
    {
        private Int64 reserved;
    }
}
