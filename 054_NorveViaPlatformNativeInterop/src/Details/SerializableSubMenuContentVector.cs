/*
 * Exposes SerializableSubMenuContent items as a list over the holder passed to the base class. Add
 * and Insert both end in the base InsertImpl, and Add inserts at position Count so the item lands
 * last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ui.Tray;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;SerializableSubMenuContent&gt;
    /// </summary>

    internal class SerializableSubMenuContentVector : VectorWrapperReferenceBase<SerializableSubMenuContent>
    {
        public SerializableSubMenuContentVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(SerializableSubMenuContent item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, SerializableSubMenuContent item)
        {
            // Only 0 through Count pass; with 1 item, index 1 appends and 2 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
