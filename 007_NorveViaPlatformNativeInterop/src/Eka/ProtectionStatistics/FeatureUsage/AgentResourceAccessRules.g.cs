using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 347998666U)]
    public class AgentResourceAccessRules : EkaStruct, IUnknownStruct
    {
        internal AgentResourceAccessRules(IStructHolder holder) : base(holder, 347998666U) { }

        internal unsafe AgentResourceAccessRules(IStructHolder owner, void* pointer) : base(owner, pointer, 347998666U) { }

        protected unsafe AgentResourceAccessRules(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected AgentResourceAccessRules(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe global::protection_statistics.feature_usage.AgentResourceAccessRules* v() => (global::protection_statistics.feature_usage.AgentResourceAccessRules*)m_holder.GetValue();

        public unsafe string ResourceAccessType
        {
            get
            {
                var __ret = new string(NativeConversions.GetChars((global::eka.types.string_t*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }

        public unsafe string DefaultFolderSecurityLevel
        {
            get
            {
                var __ret = new string(NativeConversions.GetChars((global::eka.types.string_t*)((IntPtr)m_holder.GetValue() + 32)));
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
            AgentResourceAccessRules _lhs = obj as AgentResourceAccessRules;
            if (_lhs == null)
                return false;
            var __ret = this.ResourceAccessType == _lhs.ResourceAccessType && this.DefaultFolderSecurityLevel == _lhs.DefaultFolderSecurityLevel;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
