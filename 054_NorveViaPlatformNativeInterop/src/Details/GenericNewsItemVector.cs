/*
 * Gives list access to GenericNewsItem items over the holder handed to the base class. Add and
 * Insert both reach the base InsertImpl, and Add passes Count as the position so the item goes
 * last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;GenericNewsItem&gt;
    /// </summary>

    internal class GenericNewsItemVector : VectorWrapperReferenceBase<GenericNewsItem>
    {
        public GenericNewsItemVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(GenericNewsItem item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, GenericNewsItem item)
        {
            // The range is 0 through Count inclusive, so an empty vector accepts only 0.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
