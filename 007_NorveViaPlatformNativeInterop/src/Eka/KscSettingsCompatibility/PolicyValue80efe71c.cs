/*
 * Wraps a native settings record whose Value is a list of DnsLookupRule entries, and compares two
 * records by that list and by their Mandatory and Locked flags. Constructors pass the holder, an
 * optional native address and the struct id to EkaStruct. Value binds a DnsLookupRuleCollection to
 * the holder and to the record's address through a StructHolderFieldReference. Each getter and
 * Equals end with GC.KeepAlive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 2163205916)]
    public partial class PolicyValue80efe71c : EkaStruct , IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix this type's id; the protected ones let a derived type
        /// register a different id.
        /// </summary>
        internal PolicyValue80efe71c(IStructHolder holder)
            : base(holder, 2163205916U)
        {
        }

    internal unsafe PolicyValue80efe71c(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2163205916U)
        {
        }

    protected unsafe PolicyValue80efe71c(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

    protected PolicyValue80efe71c(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

    /// <summary>
    /// The native layout used here is SettingsRecord26; the cast only reinterprets the stored
    /// address and keeps nothing alive.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SettingsRecord26* ToNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord26*) this.GetNativeValue();
        }
        
        #region Ekaized properties implementation
        public unsafe IList<DnsLookupRule> Value
        {
            get
            {
                // Every get builds a new field reference and collection, so two gets return
                // distinct objects over the same native address.
                var tag = GetNativeValue();
                var tmp = new DnsLookupRuleCollection(new StructHolderFieldReference(m_holder, tag));
                GC.KeepAlive(this);
                return tmp;
            }
        }
        #endregion
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            var t = obj as PolicyValue80efe71c;
            if (ReferenceEquals(t, null)) return false;
            
            bool result;
            
            // SequenceEqual needs equal counts and pairwise equal entries in the same order. For
            // example, lists [a, b] and [b, a] differ, and two empty lists match. Matching lists
            // still fail if Mandatory or Locked differs.
            if (Value.SequenceEqual(t.Value) && Mandatory == t.Mandatory && Locked == t.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both records stay reachable until both lists have been enumerated and the flags
            // read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }
}
