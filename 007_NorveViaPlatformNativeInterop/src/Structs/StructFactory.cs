using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Builds the managed wrapper of a native serializable struct: the wrapper type is the one whose
    /// NativeStructInfo id is the id the native serializable reports (as Module1.vmu reads a struct
    /// pointer field). An id no wrapper of this assembly declares is read through the base wrapper.
    /// </summary>
    internal static class StructFactory
    {
        /// <summary>
        /// A wrapper over the struct the holder gives; it reads and writes the holder's memory.
        /// </summary>
        public static unsafe PragueStruct Create(IStructHolder holder)
        {
            if (!global::Module1.PragueStructTypes().TryGetValue(global::Module1.SerializableStructId(holder.GetValue()), out var type))
                type = typeof(PragueStruct);
            return (PragueStruct)Activator.CreateInstance(type,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { holder }, null);
        }

        /// <summary>
        /// A wrapper over a struct that something else owns (the object a vector slot points to).
        /// </summary>
        public static unsafe PragueStruct Create(void* value) => Create(new ReferenceHolder(value));
    }
}
