// The fields ConfirmServiceData.Equals compares. The layout is inferred, in the order Equals reads them:
// the KSN service at 0, the service's agreement id (a 32-byte native text) at 8, the decision one byte at
// 40. The real offsets are not known.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksn;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    public partial class ConfirmServiceData
    {
        public unsafe KsnAgreementService Service
        {
            get { var result = *(KsnAgreementService*)GetNativeValue(); GC.KeepAlive(this); return result; }
        }

        public unsafe string ServiceAgreementId
        {
            get { string result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 8))); GC.KeepAlive(this); return result; }
        }

        public unsafe bool AllowDecision
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 40) != 0; GC.KeepAlive(this); return result; }
        }
    }
}
