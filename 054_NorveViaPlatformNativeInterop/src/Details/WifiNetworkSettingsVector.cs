/*
 * Exposes WifiNetworkSettings items as a list over the holder passed to the base class. Add and
 * Insert both call the base InsertImpl, and Add passes Count so the item goes last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;WifiNetworkSettings&gt;
    /// </summary>

    internal class WifiNetworkSettingsVector : VectorWrapperReferenceBase<WifiNetworkSettings>
    {
        public WifiNetworkSettingsVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(WifiNetworkSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, WifiNetworkSettings item)
        {
            // Valid indexes are 0 through Count; on an empty vector only 0 passes.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
