// The ad-blocking user settings fields that the Equals of TaskUserSettings.cs compares. The layout is
// inferred, as the other inferred records of this assembly are: Enabled stays at offset 0, and the
// other fields follow in the order Equals reads them (a flag 1 byte, a native list 16 bytes at an
// 8-byte boundary). The real offsets are not known.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Cf;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
    public partial class TaskUserSettings
    {
        public bool UseDomainWhiteList { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(1); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(1, value); }

        public unsafe IList<EnabledString16> DomainWhiteList
        {
            get
            {
                var result = new EnabledString16List(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));
                GC.KeepAlive(this);
                return result;
            }
        }

        public bool UsePartnersWhiteList { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(24); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(24, value); }

        public bool UseRequestUrlMaskWhiteList { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(25); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(25, value); }

        public unsafe IList<EnabledString16> RequestUrlMaskWhiteList
        {
            get
            {
                var result = new EnabledString16List(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }

        public bool UseRequestUrlMaskBlackList { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(48); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(48, value); }

        public unsafe IList<EnabledString16> RequestUrlMaskBlackList
        {
            get
            {
                var result = new EnabledString16List(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 56));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<SubscriptionSettings> SubscriptionsSettings
        {
            get
            {
                var result = new SubscriptionSettingsList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 72));
                GC.KeepAlive(this);
                return result;
            }
        }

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
}
