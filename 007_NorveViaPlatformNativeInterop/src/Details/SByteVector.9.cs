/*
 * Exposes a native vector of signed bytes as a typed wrapper: the indexer reads and writes
 * elements directly through the item pointer from the base class, and element equality is plain
 * value comparison.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Threading.Tasks;


namespace NorveVia.Platform.NativeInterop.Details
{
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1416", Justification = "The code may be compiled for any OS")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822", Justification = "Generated code can be not static")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1823", Justification = "Generated code may be used from a pure unmanaged code")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2211:NonConstantFieldsShouldNotBeVisible", Justification = "It is a dynamically created vtbl structure")]
    internal sealed
    class SByteVector : global::NorveVia.Platform.NativeInterop.Details.PragueVectorWrapper<sbyte>
    {
        /// <summary>
        /// Passes both arguments unchanged to the base wrapper; the helper is a raw pointer, so the
        /// constructor is unsafe.
        /// </summary>
        public unsafe
        SByteVector(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }

        public override sbyte this[int index]
        {
            get
            {
                unsafe
                {
                    // Reinterprets the item address as one signed byte; any index range check
                    // rests with GetItemPointer.
                    sbyte __retVal = *(sbyte*)GetItemPointer(index);
                    // Keeps this wrapper reachable until after the raw read, so it cannot be
                    // collected while its pointer is in use.
                    global::System.GC.KeepAlive(this);
                    return __retVal;
                }
            }

            set
            {
                unsafe
                {
                    *(sbyte*)GetItemPointer(index) = value;
                    // Same reachability guarantee, held until the write completes.
                    global::System.GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// The result is marshalled as a single byte when it crosses to native code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected sealed override
        bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }
    }
}
