namespace NorveVia.Platform.NativeInterop.Details
{
    internal abstract partial class VectorWrapperBase<ManagedType>
    {
        /// <summary>
        /// The item read in the form the traffic monitor lists call it (no type argument): an item of the
        /// list's own type.
        /// </summary>
        protected ManagedType GetItem(int index)
        {
            return GetItem<ManagedType>(index);
        }
    }
}
