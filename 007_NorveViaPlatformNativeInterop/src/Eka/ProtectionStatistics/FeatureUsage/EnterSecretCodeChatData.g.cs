using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 3437915712U)]
    public class EnterSecretCodeChatData : ShowChatScenarioData, IUnknownStruct
    {
        internal unsafe global::protection_statistics.feature_usage.EnterSecretCodeChatData* v() => (global::protection_statistics.feature_usage.EnterSecretCodeChatData*)m_holder.GetValue();

        public unsafe string AuthStage
        {
            get
            {
                var __ret = new string(NativeConversions.GetChars((global::eka.types.string_t*)((IntPtr)m_holder.GetValue() + 148)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }

        public unsafe string ActiveFactor
        {
            get
            {
                var __ret = new string(NativeConversions.GetChars((global::eka.types.string_t*)((IntPtr)m_holder.GetValue() + 180)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }

        public unsafe IList<string> AvailableFactors
        {
            get
            {
                void* _ptr = (void*)((IntPtr)m_holder.GetValue() + 212);
                var __ret = new global::NorveVia.Platform.NativeInterop.Details.StringList(new StructHolderFieldReference(m_holder, _ptr));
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
            EnterSecretCodeChatData _lhs = obj as EnterSecretCodeChatData;
            if (_lhs == null)
                return false;
            var __ret = base.Equals(_lhs) && this.AuthStage == _lhs.AuthStage && this.ActiveFactor == _lhs.ActiveFactor && this.AvailableFactors.SequenceEqual(_lhs.AvailableFactors);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
