// Stand-in for the native product: these conversions are done by the product's native
// runtime, which these machines do not have.
using System;

namespace NorveVia.UI.Framework.Eka
{
    internal static unsafe class Cv
    {
        /// <summary>
        /// The native I/O object as its I/O interface: the same object, seen through the interface
        /// pointer.
        /// </summary>
        public static NativeLayouts.IoDescriptor* ToIIO(NativeLayouts.NativeBlock38* io)
        {
            return (NativeLayouts.IoDescriptor*)io;
        }

        /// <summary>
        /// The native side keeps the rules that turn a wrapped notification id into the raw one.
        /// </summary>
        public static uint UnwrapId(uint id)
        {
            throw new NotSupportedException($"Unwrapping id 0x{id:X8} needs the native product.");
        }
    }
}
