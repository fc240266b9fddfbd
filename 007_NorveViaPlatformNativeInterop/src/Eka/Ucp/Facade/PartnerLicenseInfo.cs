// The partner license record that the partner registration success event hands over (IRegisterPartnerLicenseEvent2).
// No file declares it; written from its callers: the activation step reads LicenseId and ActivationCode. The layout
// is inferred: LicenseId as a 16-byte GUID at 0, as the other license records start, then the code as a 32-byte
// text. The code gives no struct id for it, so it takes its id from the caller, as the other id-less records do.
using System;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    public class PartnerLicenseInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        protected PartnerLicenseInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        protected unsafe PartnerLicenseInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public unsafe Guid LicenseId
        {
            get
            {
                Guid value = Module1.ReadGuid((NativeLayouts.guid_t*)GetNativeValue());
                GC.KeepAlive(this);
                return value;
            }
        }

        public string ActivationCode => F.Text(this, 16);

        public override bool Equals(object obj)
        {
            var other = obj as PartnerLicenseInfo;
            var result = other is not null && LicenseId == other.LicenseId && ActivationCode == other.ActivationCode;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        public override int GetHashCode() => HashCode.Combine(LicenseId, ActivationCode);
    }
}
