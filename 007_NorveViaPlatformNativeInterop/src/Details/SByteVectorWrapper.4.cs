/*
 * Exposes a native vector as an indexable sbyte collection, reading and writing each element
 * through the raw pointer the base class returns for an index.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed class SByteVectorWrapper : PragueVectorWrapper<sbyte>
    {
        public unsafe SByteVectorWrapper(IStructHolder holder, tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }

        /// <summary>
        /// Gets or sets vector element by index
        /// </summary>
        /// <param name="index">Element index</param>
        public override sbyte this[int index]
        {
            get
            {
                unsafe
                {
                    // Casting to sbyte* makes this read exactly one byte and treat it as signed.
                    sbyte item = *((sbyte*)(GetItemPointer(index)));
                    // Keeps this wrapper reachable until after the raw read, so it cannot be
                    // collected while the pointer is still in use.
                    System.GC.KeepAlive(this);
                    return item;
                }
            }
            set
            {
                unsafe
                {
                    *((sbyte*)(GetItemPointer(index))) = value;
                    System.GC.KeepAlive(this);
                }
            }
        }

        #region Safety
        ///<inheritdoc/>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected sealed override bool IsEqual(sbyte l, sbyte r)
        {
            // Plain value comparison of the two signed bytes.
            return l == r;
        }
        #endregion Safety
    }
}
