// Stand-in for the native product: the deep copy of an eka struct by its id is done by the
// product's native serializer, which these machines do not have.
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class NativeEkaStructCopy
    {
        /// <summary>
        /// Returns a holder that owns a deep copy of the struct with the given id at source.
        /// </summary>
        public static unsafe IStructHolder Copy(uint id, void* source)
        {
            throw new NotSupportedException($"Copying native struct 0x{id:X8} needs the native product.");
        }
    }
}
