/*
 * Lists VpnProviderSettings items over the holder passed to the base class. Add and Insert both
 * reach the base InsertImpl, and Add inserts at position Count so the item is placed after all
 * others.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;VpnProviderSettings&gt;
    /// </summary>
    
    internal class VpnProviderSettingsVector : VectorWrapperReferenceBase<VpnProviderSettings>
    {
        public VpnProviderSettingsVector(IStructHolder holder)
           : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(VpnProviderSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, VpnProviderSettings item)
        {
            // Only 0 through Count pass, checked before anything is inserted.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
