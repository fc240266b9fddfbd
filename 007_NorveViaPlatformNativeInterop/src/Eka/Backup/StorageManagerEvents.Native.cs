using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

// The conversions that the storage manager's event sink (StorageManagerEvents.cs) calls on the native
// records it is handed: a storage record becomes a managed StorageInfo over a copy of it (the native
// record lives only for the call), a guid text becomes a string.

namespace backup
{
    public unsafe partial struct StorageInfo
    {
        internal NorveVia.Platform.NativeInterop.Eka.Backup.StorageInfo ToManaged()
        {
            IStructHolder copy = NativeEkaStructCopy.Copy(2289042517U, Unsafe.AsPointer(ref this));
            return new NorveVia.Platform.NativeInterop.Eka.Backup.StorageInfo(copy);
        }
    }
}

namespace eka.types
{
    public unsafe partial struct ei
    {
        internal string ToManaged()
        {
            return new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)Unsafe.AsPointer(ref this)));
        }
    }
}
