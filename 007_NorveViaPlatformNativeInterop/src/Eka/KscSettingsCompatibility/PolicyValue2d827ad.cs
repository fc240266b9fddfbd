/*
 * Presents a native list of FileAndRegistryMonitorRule entries as an IList by wrapping the holder
 * and native pointer in a FileAndRegistryMonitorRuleCollection on each read. Value has no setter,
 * so the rules are reached only through the returned collection. Two policies are equal when their
 * rule sequences match in order and Mandatory and Locked agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0x2D827AD)]
    public partial class PolicyValue2d827ad : EkaStruct, IUnknownStruct
    {
         internal PolicyValue2d827ad(IStructHolder holder): base(holder, 0x2D827AD)
        {
        }

        internal unsafe PolicyValue2d827ad(IStructHolder owner, void* pointer) : base(owner, pointer, 0x2D827AD)
        {
        }

        protected unsafe PolicyValue2d827ad(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValue2d827ad(IStructHolder holder, uint id): base(holder, id)
        {
        }

        /// <summary>
        /// This returns the same address the Value getter wraps, typed as the native block layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.LargeBlock15* GetNativePointer()
        {
            return (ksc_settings_compatibility.LargeBlock15*)GetNativeValue();
        }

        public unsafe IList<FileAndRegistryMonitorRule> Value
        {
            get {
                void* native = GetNativeValue();
                // StructHolderFieldReference ties the collection to this wrapper's holder and
                // pointer. Every call builds a fresh collection over the same native data, so
                // holding one does not snapshot the rules.
                FileAndRegistryMonitorRuleCollection result = new FileAndRegistryMonitorRuleCollection(new StructHolderFieldReference(m_holder, native));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            PolicyValue2d827ad other = obj as PolicyValue2d827ad;
            if (other == null)
            {
                return false;
            }
            // SequenceEqual walks both lists in order using the elements' default equality. Lists
            // [A, B] and [B, A] are therefore unequal, as are lists of different length.
            IList<FileAndRegistryMonitorRule> otherRules = other.Value;
            bool result = Value.SequenceEqual(otherRules) && Mandatory == other.Mandatory && Locked == other.Locked;
            // These calls keep both wrappers alive while the collections are enumerated against
            // native memory.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
