using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 603720254U)]
    public class ClickChatScenarioData : UiStatisticsDataWithId, IUnknownStruct
    {
        internal unsafe global::protection_statistics.feature_usage.ClickChatScenarioData* v() => (global::protection_statistics.feature_usage.ClickChatScenarioData*)m_holder.GetValue();

        public unsafe bool IsTfu
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var __ret = *(byte*)((IntPtr)m_holder.GetValue() + 96) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((IntPtr)m_holder.GetValue() + 96) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsOem
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var __ret = *(byte*)((IntPtr)m_holder.GetValue() + 97) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((IntPtr)m_holder.GetValue() + 97) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            ClickChatScenarioData _lhs = obj as ClickChatScenarioData;
            if (_lhs == null)
                return false;
            var __ret = base.Equals(_lhs) && this.IsTfu == _lhs.IsTfu && this.IsOem == _lhs.IsOem;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
