namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// List view over a native vector field whose items are read and written in place; the
    /// generated records hand it the field's holder (IpmMultiUserPersistentSettings.PerUserSettings).
    /// Items, count and changes go through VectorWrapperBase.
    /// </summary>
    internal class ListSimpleHolder<T> : VectorWrapperBase<T>
    {
        public ListSimpleHolder(IStructHolder holder) : base(holder) { }

        public override void Add(T item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, T item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
