/*
 * Exposes Price items as a list over the holder passed to the base class. Add and Insert both end
 * in the base InsertImpl, and Add inserts at position Count.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;Price&gt;
    /// </summary>

    internal class PriceVector : VectorWrapperReferenceBase<Price>
    {
        public PriceVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(Price item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Price item)
        {
            // With 0 items only index 0 passes; Count is always a valid slot.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
