// Stand-in for the native product: Prague structs are made, copied and compared by the product's
// native serializer, which these machines do not have. Each call here throws NotSupportedException.
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class NativePragueStruct
    {
        /// <summary>
        /// Returns a holder that owns a new native struct with the given id.
        /// </summary>
        public static IStructHolder Create(uint id)
        {
            throw new NotSupportedException($"Creating native struct 0x{id:X8} needs the native product.");
        }

        /// <summary>
        /// Returns a holder that owns a deep copy of the struct with the given id at source.
        /// </summary>
        public static unsafe IStructHolder Copy(uint id, void* source)
        {
            throw new NotSupportedException($"Copying native struct 0x{id:X8} needs the native product.");
        }

        /// <summary>
        /// Returns the number of the named field in the native serializer's descriptor of the
        /// struct with the given id (the bit of that field in a policy's field masks).
        /// </summary>
        public static uint FieldNumber(uint id, string fieldName)
        {
            throw new NotSupportedException($"Finding field {fieldName} of native struct 0x{id:X8} needs the native product.");
        }
    }
}

internal partial class Module1
{
    /// <summary>
    /// Native comparison of two serializable structs of one id: 1 when equal.
    /// </summary>
    internal static unsafe int abpy(cSerializable* left, cSerializable* right, uint id, uint flags)
    {
        throw new NotSupportedException($"Comparing native struct 0x{id:X8} needs the native product.");
    }
}
