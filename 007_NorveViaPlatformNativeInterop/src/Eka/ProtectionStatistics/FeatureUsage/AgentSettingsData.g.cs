using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 937593993U)]
    public class AgentSettingsData : ProductWindowShownData, IUnknownStruct
    {
        internal unsafe global::protection_statistics.feature_usage.AgentSettingsData* v() => (global::protection_statistics.feature_usage.AgentSettingsData*)m_holder.GetValue();

        public unsafe string AgentName
        {
            get
            {
                var __ret = new string(NativeConversions.GetWideChars((global::eka.types.wstring_t*)((IntPtr)m_holder.GetValue() + 144)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }

        public unsafe string AgentProtectionState
        {
            get
            {
                var __ret = new string(NativeConversions.GetChars((global::eka.types.string_t*)((IntPtr)m_holder.GetValue() + 176)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }

        public unsafe string AgentSecurityLevel
        {
            get
            {
                var __ret = new string(NativeConversions.GetChars((global::eka.types.string_t*)((IntPtr)m_holder.GetValue() + 208)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }

        public unsafe IList<AgentDefaultFolderRules> DefaultFolderList
        {
            get
            {
                void* _ptr = (void*)((IntPtr)m_holder.GetValue() + 240);
                var __ret = new global::NorveVia.Platform.NativeInterop.Details.AgentDefaultFolderRulesList(new StructHolderFieldReference(m_holder, _ptr));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }

        public unsafe int DefaultFolderCount
        {
            get
            {
                var __ret = *(int*)((IntPtr)m_holder.GetValue() + 256);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                *(int*)((IntPtr)m_holder.GetValue() + 256) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe int CustomFolderCount
        {
            get
            {
                var __ret = *(int*)((IntPtr)m_holder.GetValue() + 260);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                *(int*)((IntPtr)m_holder.GetValue() + 260) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            AgentSettingsData _lhs = obj as AgentSettingsData;
            if (_lhs == null)
                return false;
            var __ret = base.Equals(_lhs) && this.AgentName == _lhs.AgentName && this.AgentProtectionState == _lhs.AgentProtectionState && this.AgentSecurityLevel == _lhs.AgentSecurityLevel && this.DefaultFolderList.SequenceEqual(_lhs.DefaultFolderList) && this.DefaultFolderCount == _lhs.DefaultFolderCount && this.CustomFolderCount == _lhs.CustomFolderCount;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
