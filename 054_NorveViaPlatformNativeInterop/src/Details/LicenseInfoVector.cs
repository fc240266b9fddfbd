/*
 * Lists LicenseInfo items over the holder given to the base class. Add and Insert both reach the
 * base InsertImpl, and Add passes Count so the item is placed last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;LicenseInfo&gt;
    /// </summary>

    internal class LicenseInfoVector : VectorWrapperReferenceBase<LicenseInfo>
    {
        public LicenseInfoVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(LicenseInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, LicenseInfo item)
        {
            // Out-of-range indexes throw before anything is inserted; Count itself is accepted.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
