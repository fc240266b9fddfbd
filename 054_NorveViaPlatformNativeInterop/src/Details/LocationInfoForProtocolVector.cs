/*
 * Exposes LocationInfoForProtocol items as a list over the holder passed to the base class. Add
 * and Insert both end in the base InsertImpl, and Add inserts at position Count so the item lands
 * last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;LocationInfoForProtocol&gt;
    /// </summary>

    internal class LocationInfoForProtocolVector : VectorWrapperReferenceBase<LocationInfoForProtocol>
    {
        public LocationInfoForProtocolVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(LocationInfoForProtocol item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, LocationInfoForProtocol item)
        {
            // Index Count is allowed and appends; a negative index or anything greater throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
