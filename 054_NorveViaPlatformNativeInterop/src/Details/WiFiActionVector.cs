/*
 * Gives list access to WiFiAction items over the holder handed to the base. Add and Insert share
 * the base InsertImpl, and Add is an insert at position Count.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;WiFiAction&gt;
    /// </summary>

    internal class WiFiActionVector : VectorWrapperReferenceBase<WiFiAction>
    {
        public WiFiActionVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(WiFiAction item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, WiFiAction item)
        {
            // Count is accepted and appends; with 3 items, index 4 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
