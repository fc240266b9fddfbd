/*
 * Wraps a native settings record whose Value is a list of LDAPSearchRule entries, and compares
 * records by that list and their Mandatory and Locked flags. The holder, an optional native
 * address and the struct id go through each constructor to EkaStruct. Value exposes an
 * LdapSearchRuleCollection bound through a StructHolderFieldReference to the holder and the
 * record's address. GC.KeepAlive follows every read.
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
    [NativeStructInfo(Id = 3949878786)]
    public partial class PolicyValueeb6e5e02 : EkaStruct , IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use this type's own id; the protected ones exist so a derived
        /// type can use another id.
        /// </summary>
        internal PolicyValueeb6e5e02(IStructHolder holder)
            : base(holder, 3949878786U)
        {
        }

    internal unsafe PolicyValueeb6e5e02(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3949878786U)
        {
        }

    protected unsafe PolicyValueeb6e5e02(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

    protected PolicyValueeb6e5e02(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

    /// <summary>
    /// Casts the stored address to the generated SettingsRecord29 layout; callers must keep this
    /// wrapper reachable while the pointer is used.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SettingsRecord29* ToNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord29*) this.GetNativeValue();
        }
        
        #region Ekaized properties implementation
        public unsafe IList<LDAPSearchRule> Value
        {
            get
            {
                // A fresh collection over a fresh field reference is returned on every get; both
                // refer to the same native address.
                var tag = GetNativeValue();
                var tmp = new LdapSearchRuleCollection(new StructHolderFieldReference(m_holder, tag));
                GC.KeepAlive(this);
                return tmp;
            }
        }
        #endregion
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            var t = obj as PolicyValueeb6e5e02;
            if (ReferenceEquals(t, null)) return false;
            
            bool result;
            
            // SequenceEqual compares counts and then each pair of LDAPSearchRule entries in order.
            // For example, [r1, r2] against [r2, r1] is false and empty against empty is true. The
            // Mandatory and Locked flags must also match.
            if (Value.SequenceEqual(t.Value) && Mandatory == t.Mandatory && Locked == t.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both records must stay reachable until both lists have been walked and the flags
            // read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }
}
