using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SaasLicenses
{
    /// <summary>
    /// One SaaS licence record of a SaaS licences request. Written from its callers (the struct factory's
    /// (holder, pointer) case and the vector over it), which read no field; the id is the one the factory gives it.
    /// </summary>
    [NativeStructInfo(Id = 1287346195U)]
    public class SaasLicenseInfo : EkaStruct, IUnknownStruct
    {
        internal SaasLicenseInfo(IStructHolder holder) : base(holder, 1287346195U)
        {
        }

        internal unsafe SaasLicenseInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 1287346195U)
        {
        }

        protected unsafe SaasLicenseInfo(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        {
        }

        protected SaasLicenseInfo(IStructHolder holder, UInt32 id) : base(holder, id)
        {
        }
    }
}
