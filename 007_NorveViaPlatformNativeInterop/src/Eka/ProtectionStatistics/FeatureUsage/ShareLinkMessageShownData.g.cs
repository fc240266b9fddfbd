using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 3693399128U)]
    public class ShareLinkMessageShownData : ShowChatScenarioData, IUnknownStruct
    {
        internal unsafe global::protection_statistics.feature_usage.ShareLinkMessageShownData* v() => (global::protection_statistics.feature_usage.ShareLinkMessageShownData*)m_holder.GetValue();

        public unsafe string LicenseTokenId
        {
            get
            {
                var __ret = new string(NativeConversions.GetChars((global::eka.types.string_t*)((IntPtr)m_holder.GetValue() + 148)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            ShareLinkMessageShownData _lhs = obj as ShareLinkMessageShownData;
            if (_lhs == null)
                return false;
            var __ret = base.Equals(_lhs) && this.LicenseTokenId == _lhs.LicenseTokenId;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
