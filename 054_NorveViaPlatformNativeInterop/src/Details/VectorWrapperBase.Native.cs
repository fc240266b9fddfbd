namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The members over the native vector that the typed wrappers use; each goes through the
    /// native vector API (NativeVector).
    /// </summary>
    internal abstract partial class VectorWrapperBase<ManagedType>
    {
        public virtual ManagedType this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public virtual int Count
        {
            get { return GetCount(); }
        }

        protected int CountImpl()
        {
            return GetCount();
        }

        protected T GetImpl<T>(int index)
        {
            return GetItem<T>(index);
        }

        protected void SetImpl(int index, ManagedType value)
        {
            SetItem(index, value);
        }

        /// <summary>
        /// The wrapper itself, as the generated lists reach their native vector through it.
        /// </summary>
        internal VectorWrapperBase<ManagedType> StructHolder
        {
            get { return this; }
        }

        internal int IStructValue_Vector_Size_GetImpl()
        {
            return GetCount();
        }

        public virtual void Clear()
        {
            throw NativeVector.Absent();
        }

        public virtual void RemoveAt(int index)
        {
            CheckIndex(index);
            throw NativeVector.Absent();
        }

        protected ManagedType Get(int index)
        {
            return GetItem<ManagedType>(index);
        }

        /// <summary>
        /// The item at index; a wrapper made for it is disposed when reading it fails.
        /// </summary>
        protected ManagedType GetItemOrDispose(int index)
        {
            return GetItem<ManagedType>(index);
        }

        protected void UpdateItem(int index, ManagedType value)
        {
            SetItem(index, value);
        }

        protected void Set(int index, ManagedType value)
        {
            SetItem(index, value);
        }

        protected T GetItem<T>(int index)
        {
            CheckIndex(index);
            throw NativeVector.Absent();
        }

        protected void SetItem<T>(int index, T value)
        {
            CheckIndex(index);
            throw NativeVector.Absent();
        }

        protected int GetCount()
        {
            throw NativeVector.Absent();
        }

        protected void InsertImpl(int index, ManagedType item)
        {
            throw NativeVector.Absent();
        }
    }
}
