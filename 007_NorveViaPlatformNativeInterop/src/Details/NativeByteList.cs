namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Typed list over a native vector of bytes; every member forwards to the base class helpers.
    /// </summary>
    internal class NativeByteList : VectorWrapperBase<byte>
    {
        public NativeByteList(IStructHolder holder)
            : base(holder)
        {
        }

        public override byte this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(byte item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, byte item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
