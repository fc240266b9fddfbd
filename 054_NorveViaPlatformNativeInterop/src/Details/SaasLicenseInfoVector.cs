/*
 * Lists SaasLicenseInfo items over the holder passed to the base. Add and Insert share the base
 * InsertImpl, and Add inserts at position Count so the item goes after all others.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;SaasLicenseInfo&gt;
    /// </summary>

    internal class SaasLicenseInfoVector : VectorWrapperReferenceBase<SaasLicenseInfo>
    {
        public SaasLicenseInfoVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(SaasLicenseInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, SaasLicenseInfo item)
        {
            // Count is accepted and appends; anything below 0 or above Count throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
