using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 2444987060U)]
    public class AgentAlertActionData : AlertActionData, IUnknownStruct
    {
        internal unsafe global::protection_statistics.feature_usage.AgentAlertActionData* v() => (global::protection_statistics.feature_usage.AgentAlertActionData*)m_holder.GetValue();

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

        public unsafe bool RememberFlag
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var __ret = *(byte*)((IntPtr)m_holder.GetValue() + 192) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((IntPtr)m_holder.GetValue() + 192) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            AgentAlertActionData _lhs = obj as AgentAlertActionData;
            if (_lhs == null)
                return false;
            var __ret = base.Equals(_lhs) && this.AgentName == _lhs.AgentName && this.ResourceAccessType == _lhs.ResourceAccessType && this.RememberFlag == _lhs.RememberFlag;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
