using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 2114304063U)]
    public class ChatMessageShownData : ShowChatScenarioData, IUnknownStruct
    {
        internal unsafe global::protection_statistics.feature_usage.ChatMessageShownData* v() => (global::protection_statistics.feature_usage.ChatMessageShownData*)m_holder.GetValue();

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            ChatMessageShownData _lhs = obj as ChatMessageShownData;
            if (_lhs == null)
                return false;
            var __ret = base.Equals(_lhs);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
