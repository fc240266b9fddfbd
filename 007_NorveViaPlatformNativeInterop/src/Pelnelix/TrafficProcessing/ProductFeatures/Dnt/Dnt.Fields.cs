// The Do Not Track record fields that the Equals of TaskSettings.cs, TrackingServiceSettings.cs,
// UrlMatchingRule.cs and SocialNetwork.cs compare and that the settings view models read. The layout
// is inferred from the callers, as the other inferred records of this assembly are: each record keeps
// the field its file reads at offset 0, and the missing fields follow in the order Equals reads them
// (the mode 4 bytes, a flag 1 byte, a native list 16 bytes at an 8-byte boundary, a text 32 bytes).
// The real offsets are not known.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt
{
    public partial class TaskSettings
    {
        public unsafe Mode Mode
        {
            get { var result = *(Mode*)GetNativeValue(); GC.KeepAlive(this); return result; }
            set { *(Mode*)GetNativeValue() = value; GC.KeepAlive(this); }
        }

        public unsafe IList<UrlMatchingRule> ExcludedUrls
        {
            get
            {
                var result = new UrlMatchingRuleList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));
                GC.KeepAlive(this);
                return result;
            }
        }

        public bool ExcludePartnerSites { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(24); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(24, value); }

        public bool ExcludeIncompatibleSites { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(25); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(25, value); }

        public bool BlockSocialNetworks { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(26); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(26, value); }

        public unsafe IList<SocialNetwork> BlockedSocialNetworks
        {
            get
            {
                var result = new SocialNetworkList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }

        public bool BlockWebAnalytics { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(48); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(48, value); }

        public bool BlockAdAgencies { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(49); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(49, value); }

        public bool BlockWebBugs { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(50); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(50, value); }

        public bool AddTrackingNoise { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(51); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(51, value); }

        public bool AddDntHttpHeader { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(52); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(52, value); }

        public bool EnableVerboseTrace { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(53); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(53, value); }

        private unsafe bool GetFlag(int offset)
        {
            bool result = *((byte*)GetNativeValue() + offset) != 0;
            GC.KeepAlive(this);
            return result;
        }

        private unsafe void SetFlag(int offset, bool value)
        {
            *((byte*)GetNativeValue() + offset) = value ? (byte)1 : (byte)0;
            GC.KeepAlive(this);
        }
    }

    public partial class TrackingServiceSettings
    {
        public unsafe Mode ProcessingMode
        {
            get { var result = *(Mode*)((byte*)GetNativeValue() + 4); GC.KeepAlive(this); return result; }
            set { *(Mode*)((byte*)GetNativeValue() + 4) = value; GC.KeepAlive(this); }
        }
    }

    public partial class UrlMatchingRule
    {
        public unsafe bool ApplyToWholeDomain
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 32) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 32) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }
    }

    public partial class SocialNetwork
    {
        public unsafe string Name
        {
            get
            {
                var result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 8)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
