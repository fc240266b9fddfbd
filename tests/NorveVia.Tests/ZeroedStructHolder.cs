using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Tests
{
    /// <summary>
    /// A native record's memory held by a test in place of the product: zeroed when made, freed on
    /// Dispose; a test writes the fields it needs at <see cref="Address"/>.
    /// </summary>
    internal sealed unsafe class ZeroedStructHolder : IStructHolder
    {
        public ZeroedStructHolder(int size) => Address = (IntPtr)NativeMemory.AllocZeroed((nuint)size);

        public IntPtr Address { get; private set; }

        public void* GetValue() => (void*)Address;

        public void Dispose()
        {
            NativeMemory.Free((void*)Address);
            Address = IntPtr.Zero;
        }
    }
}
