/*
 * Exposes PolicyAttributes items as a list over the holder passed to the base. Add and Insert both
 * reach the base InsertImpl, and Add uses Count as its position so the item goes last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;PolicyAttributes&gt;
    /// </summary>

    internal class PolicyAttributesVector : VectorWrapperReferenceBase<PolicyAttributes>
    {
        public PolicyAttributesVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(PolicyAttributes item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, PolicyAttributes item)
        {
            // The check runs before insertion; valid indexes are 0 through Count inclusive.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
