using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 2795071666U)]
    public class ClickChatErrorData : ClickChatScenarioData, IUnknownStruct
    {
        internal unsafe global::protection_statistics.feature_usage.ClickChatErrorData* v() => (global::protection_statistics.feature_usage.ClickChatErrorData*)m_holder.GetValue();

        public unsafe int ErrorCode
        {
            get
            {
                var __ret = *(int*)((IntPtr)m_holder.GetValue() + 100);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                *(int*)((IntPtr)m_holder.GetValue() + 100) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string ErrorName
        {
            get
            {
                var __ret = new string(NativeConversions.GetChars((global::eka.types.string_t*)((IntPtr)m_holder.GetValue() + 104)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((IntPtr)m_holder.GetValue() + 104), value);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            ClickChatErrorData _lhs = obj as ClickChatErrorData;
            if (_lhs == null)
                return false;
            var __ret = base.Equals(_lhs) && this.ErrorCode == _lhs.ErrorCode && this.ErrorName == _lhs.ErrorName;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
