namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Managed list view over a native byte vector.
    /// </summary>
    internal class ByteVectorWrapper : VectorWrapperBase<byte>
    {
        #region Constructor

        public ByteVectorWrapper(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(byte item)
        {
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// Linear search that returns the first matching position, or -1.
        /// </summary>
        public override int IndexOf(byte item)
        {
            int count = Count;
            for (int index = 0; index < count; ++index)
            {
                if (object.Equals(this[index], item))
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// Accepts 0 through Count inclusive, so inserting at Count appends.
        /// </summary>
        public override void Insert(int index, byte item)
        {
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }
}
