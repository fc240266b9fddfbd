/*
 * Lists Product items over the holder given to the base. Add and Insert share the base InsertImpl,
 * and Add is an insert at position Count so the item lands last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;Product&gt;
    /// </summary>

    internal class ProductVector : VectorWrapperReferenceBase<Product>
    {
        public ProductVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(Product item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Product item)
        {
            // The range is 0 through Count inclusive; index Count appends.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
