/*
 * Lists LocationInfo items over the holder handed to the base class. Add and Insert share the base
 * InsertImpl, and Add is an insert at position Count.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;LocationInfo&gt;
    /// </summary>

    internal class LocationInfoVector : VectorWrapperReferenceBase<LocationInfo>
    {
        public LocationInfoVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(LocationInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, LocationInfo item)
        {
            // The range is 0 through Count inclusive; with 4 items, index 4 appends and 5 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
