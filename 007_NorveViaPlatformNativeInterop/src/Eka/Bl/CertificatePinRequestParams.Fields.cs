using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // The field of CertificatePinRequestParams (NorveVia.Platform.Legacy.Eka.Bl.cs) that its Equals reads
    // and its file does not hold. The native layout gives no offset: inferred, after the embedded
    // CertificateSelectParams at 0 (one native character buffer, 32 bytes, as PerfTools.Fields.cs counts it);
    // read as that record reads its own text.
    public partial class CertificatePinRequestParams
    {
        public unsafe string CertificateName
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
