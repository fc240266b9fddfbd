/*
 * Gives list access to PremiumServicesContact items over the holder handed to the base. Add and
 * Insert share the base InsertImpl, and Add passes Count so the new item is placed after all
 * others.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;PremiumServicesContact&gt;
    /// </summary>

    internal class PremiumServicesContactVector : VectorWrapperReferenceBase<PremiumServicesContact>
    {
        public PremiumServicesContactVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(PremiumServicesContact item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, PremiumServicesContact item)
        {
            // Indexes 0 through Count pass; a negative index or one past Count throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
