using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 2513091221U)]
    public class ClickChatWithImpData : ClickChatScenarioData, IUnknownStruct
    {
        internal unsafe global::protection_statistics.feature_usage.ClickChatWithImpData* v() => (global::protection_statistics.feature_usage.ClickChatWithImpData*)m_holder.GetValue();

        public unsafe Guid ContentID
        {
            get
            {
                var __ret = NativeConversions.ToGuid((global::eka.guid_t*)((IntPtr)m_holder.GetValue() + 100));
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
            ClickChatWithImpData _lhs = obj as ClickChatWithImpData;
            if (_lhs == null)
                return false;
            var __ret = base.Equals(_lhs) && this.ContentID == _lhs.ContentID;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
