using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.CommercialLicenses
{
    /// <summary>
    /// One licence record of a commercial licences request. Written from its callers (the struct factory's
    /// (holder, pointer) case and the vector over it), which read no field; the id is the one the factory gives it.
    /// </summary>
    [NativeStructInfo(Id = 2924440269U)]
    public class LicenseInfo : EkaStruct, IUnknownStruct
    {
        internal LicenseInfo(IStructHolder holder) : base(holder, 2924440269U)
        {
        }

        internal unsafe LicenseInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2924440269U)
        {
        }

        protected unsafe LicenseInfo(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
        }

        protected LicenseInfo(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    }
}
