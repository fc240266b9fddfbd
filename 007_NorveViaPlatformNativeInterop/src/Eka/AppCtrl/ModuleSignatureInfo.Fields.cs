using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl
{
    // The fields that Equals reads after TrustFlags. The field layout is inferred from the callers:
    // offsets follow one another in the order Equals names them, with the sizes the other eka
    // wrappers use (8 a time stamp in Unix seconds, 32 a native text).
    public partial class ModuleSignatureInfo
    {
        public DateTime SignedTime
        {
            get => Module1.FromUnixSeconds(Module1.vmm(m_holder, 8, 8, 1));
            set => Module1.vml(Module1.ToUnixSeconds(value), m_holder, 8, 8);
        }

        public string SignerCommonName => Module1.vmo(m_holder, 16, 32, 2);

        public string SignerOrganization => Module1.vmo(m_holder, 48, 32, 3);
    }
}
