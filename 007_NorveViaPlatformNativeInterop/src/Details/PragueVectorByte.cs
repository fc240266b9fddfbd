using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Prague vector of bytes.
    /// </summary>
    internal sealed class PragueVectorByte: PragueVectorWrapper<SByte>
    {
        /// <summary>
        /// Constructor that accepts an unmanaged pointer.
        /// </summary>
        public unsafe PragueVectorByte(IStructHolder holder, tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }

        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        public override unsafe System.SByte this[int index]
        {
            // Reads one signed byte straight from the native vector buffer at the address for
            // index.
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get { System.SByte ret = *(System.SByte*)(GetItemPointer(index)); GC.KeepAlive(this); return ret; } 
            // Writes straight into native memory; KeepAlive stops the wrapper from being collected
            // before the write finishes.
            [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            set { *(System.SByte*)(GetItemPointer(index)) = value; GC.KeepAlive(this); }
        }

        /// <summary>
        /// Override for <see cref="PragueVectorWrapper{T}.IsEqual(T,T)"/>, compares two items.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        protected sealed override bool IsEqual(SByte l, SByte r)
        {
            // Plain value comparison of two signed bytes.
            return l == (r);
        }
    }
}
