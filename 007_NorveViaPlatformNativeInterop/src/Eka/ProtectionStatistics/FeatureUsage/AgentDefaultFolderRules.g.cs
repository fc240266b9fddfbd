using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    [NativeStructInfo(Id = 1893959740U)]
    public class AgentDefaultFolderRules : EkaStruct, IUnknownStruct
    {
        internal AgentDefaultFolderRules(IStructHolder holder) : base(holder, 1893959740U) { }

        internal unsafe AgentDefaultFolderRules(IStructHolder owner, void* pointer) : base(owner, pointer, 1893959740U) { }

        protected unsafe AgentDefaultFolderRules(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected AgentDefaultFolderRules(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe global::protection_statistics.feature_usage.AgentDefaultFolderRules* v() => (global::protection_statistics.feature_usage.AgentDefaultFolderRules*)m_holder.GetValue();

        public unsafe string DefaultFolderName
        {
            get
            {
                var __ret = new string(NativeConversions.GetWideChars((global::eka.types.wstring_t*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }

        public unsafe IList<AgentResourceAccessRules> ResourceAccessRules
        {
            get
            {
                void* _ptr = (void*)((IntPtr)m_holder.GetValue() + 32);
                var __ret = new global::NorveVia.Platform.NativeInterop.Details.AgentResourceAccessRulesList(new StructHolderFieldReference(m_holder, _ptr));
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
            AgentDefaultFolderRules _lhs = obj as AgentDefaultFolderRules;
            if (_lhs == null)
                return false;
            var __ret = this.DefaultFolderName == _lhs.DefaultFolderName && this.ResourceAccessRules.SequenceEqual(_lhs.ResourceAccessRules);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }

    } //class

} //namespace
