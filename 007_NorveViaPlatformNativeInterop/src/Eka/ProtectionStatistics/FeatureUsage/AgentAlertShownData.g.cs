using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 3319033449U)]
    public class AgentAlertShownData : AlertShownData, IUnknownStruct
    {
        internal unsafe global::protection_statistics.feature_usage.AgentAlertShownData* v() => (global::protection_statistics.feature_usage.AgentAlertShownData*)m_holder.GetValue();

        public unsafe string AgentName
        {
            get
            {
                var __ret = new string(NativeConversions.GetWideChars((global::eka.types.wstring_t*)((IntPtr)m_holder.GetValue() + 128)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }

        public unsafe string ResourceAccessType
        {
            get
            {
                var __ret = new string(NativeConversions.GetChars((global::eka.types.string_t*)((IntPtr)m_holder.GetValue() + 160)));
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
            AgentAlertShownData _lhs = obj as AgentAlertShownData;
            if (_lhs == null)
                return false;
            var __ret = base.Equals(_lhs) && this.AgentName == _lhs.AgentName && this.ResourceAccessType == _lhs.ResourceAccessType;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
