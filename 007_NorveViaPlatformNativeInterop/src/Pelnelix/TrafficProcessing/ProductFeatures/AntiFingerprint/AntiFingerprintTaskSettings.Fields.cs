// The anti-fingerprinting task fields that AntiFingerprintTaskSettings.Equals compares and the
// anti-fingerprinting settings pages read and change. The layout is inferred, as Dnt.Fields.cs infers the
// Do Not Track record's: the mode the file reads at offset 0 (4 bytes), the excluded URL list (a native
// string vector, 16 bytes at an 8-byte boundary), then the two flags one byte each.
// The real offsets are not known.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiFingerprint
{
    public partial class AntiFingerprintTaskSettings
    {
        public unsafe IList<string> ExcludedUrls
        {
            get
            {
                StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool ExcludePartnerSites
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 24) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 24) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool ExcludeIncompatibleSites
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 25) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 25) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }
    }
}
