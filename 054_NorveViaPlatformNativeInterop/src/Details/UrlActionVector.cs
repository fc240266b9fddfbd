/*
 * Exposes UrlAction items as a list over the holder given to the base class. Add and Insert share
 * the base InsertImpl, and Add uses Count as the position so the item lands last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;UrlAction&gt;
    /// </summary>

    internal class UrlActionVector : VectorWrapperReferenceBase<UrlAction>
    {
        public UrlActionVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(UrlAction item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, UrlAction item)
        {
            // Index Count appends; with 4 items, 5 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
