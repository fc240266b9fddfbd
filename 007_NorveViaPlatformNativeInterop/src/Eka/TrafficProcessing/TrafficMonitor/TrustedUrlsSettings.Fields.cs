// The fields that TrustedUrlsSettings' Equals (TrustedUrlsSettings.cs) compares after EnableUrlClassifier and
// that its file does not hold. The layout is inferred, not known (the native record is 40 bytes): the
// user flag the one-byte bool after the classifier's at 1, the user's URL list (texts, as the other URL
// lists of this assembly) at the next 8-byte boundary, 8.
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor
{
    using System.Collections.Generic;
    using NorveVia.Platform.NativeInterop.Details;

    public partial class TrustedUrlsSettings
    {
        public unsafe bool EnableUserTrustedUrls
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 1) != 0; global::System.GC.KeepAlive(this); return result; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 1) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }

        public unsafe IList<string> UserTrustedUrls
        {
            get
            {
                StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
