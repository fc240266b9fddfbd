/*
 * Lists CommercialLicenseInfo items over the holder handed to the base class. Add and Insert both
 * call the base InsertImpl, and Add uses Count as the position so the item lands last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;CommercialLicenseInfo&gt;
    /// </summary>

    internal class CommercialLicenseInfoVector : VectorWrapperReferenceBase<CommercialLicenseInfo>
    {
        public CommercialLicenseInfoVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(CommercialLicenseInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, CommercialLicenseInfo item)
        {
            // Only indexes 0 through Count pass; a negative index or anything past Count throws
            // before InsertImpl runs.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
