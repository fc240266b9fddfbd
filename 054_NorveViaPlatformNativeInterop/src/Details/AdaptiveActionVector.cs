/*
 * Gives an IList view of AdaptiveAction items over the holder passed to the base class. Add and
 * Insert both end in the base InsertImpl, so appending is inserting at position Count.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;AdaptiveAction&gt;
    /// </summary>

    internal class AdaptiveActionVector : VectorWrapperReferenceBase<AdaptiveAction>
    {
        public AdaptiveActionVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(AdaptiveAction item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, AdaptiveAction item)
        {
            // Count itself is a valid slot: with 3 items, index 3 appends and index 4 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
