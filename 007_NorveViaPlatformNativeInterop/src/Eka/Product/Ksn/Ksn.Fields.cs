// The KSN agreement fields that the KES agreement manager reads and the records' Equals compare. The
// layout is inferred, in the order Equals reads them, each text a 32-byte native text: AgreementIds'
// SupportedByPlugin at 0 (given), Requests 32, Statistics 64; Agreement's Localization at 0 (given),
// Text 32, Ids 64. The real offsets are not known.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksn
{
    public partial class AgreementIds
    {
        public unsafe string Requests
        {
            get { string result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32))); GC.KeepAlive(this); return result; }
        }

        public unsafe string Statistics
        {
            get { string result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 64))); GC.KeepAlive(this); return result; }
        }
    }

    public partial class Agreement
    {
        public unsafe string Text
        {
            get { string result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32))); GC.KeepAlive(this); return result; }
        }

        public unsafe AgreementIds Ids
        {
            get { var result = new AgreementIds(m_holder, (byte*)GetNativeValue() + 64); GC.KeepAlive(this); return result; }
        }
    }
}

/// <summary>
/// Native copy of a KSN agreement into a record's embedded agreement, which Ksn's Agreement setter calls (the
/// destination first, the source second): the native product does the copy.
/// </summary>
internal partial class Module1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignAgreement(product.ksn.Agreement* p0, product.ksn.Agreement* p1);
}
