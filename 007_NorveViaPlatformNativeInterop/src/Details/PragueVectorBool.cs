/*
 * Wraps a native vector of signed bytes, reading and writing each element in place through the
 * base class's item pointer.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    internal sealed unsafe class PragueVectorBool : PragueVectorWrapper<sbyte>
    {
        public PragueVectorBool(IStructHolder holder, tag_cVectorApi* vectorHelper)
            : base(holder, vectorHelper)
        {
        }

        public override sbyte this[int index]
        {
            get { return *(sbyte*)GetItemPointer(index); }
            set { *(sbyte*)GetItemPointer(index) = value; }
        }

        /// <summary>
        /// Elements count as equal only when their byte values match.
        /// </summary>
        protected override bool IsEqual(sbyte l, sbyte r)
        {
            return l == r;
        }
    }
}
