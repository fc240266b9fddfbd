/*
 * Wraps a native settings record holding a list of ProcessAccessRule entries together with
 * Mandatory and Locked flags, and defines equality over all three. Constructors hand the holder,
 * an optional native address and a struct id to EkaStruct. Value builds a
 * ProcessAccessRuleCollection over a StructHolderFieldReference to the holder and the record's
 * address. GC.KeepAlive follows each native read.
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
    [NativeStructInfo(Id = 4040861958)]
    public partial class PolicyValuef0daa906 : EkaStruct , IUnknownStruct
    {
        /// <summary>
        /// The two internal constructors use this type's own id; the protected pair let a subclass
        /// pass a different one.
        /// </summary>
        internal PolicyValuef0daa906(IStructHolder holder)
            : base(holder, 4040861958U)
        {
        }

    internal unsafe PolicyValuef0daa906(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4040861958U)
        {
        }

    protected unsafe PolicyValuef0daa906(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

    protected PolicyValuef0daa906(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

    /// <summary>
    /// The generated layout here is SettingsRecord32; the method is a plain cast of the stored
    /// address and keeps no memory alive.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SettingsRecord32* ToNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord32*) this.GetNativeValue();
        }
        
        #region Ekaized properties implementation
        public unsafe IList<ProcessAccessRule> Value
        {
            get
            {
                // The collection and its field reference are created anew on each get, both over
                // the same native address.
                var tag = GetNativeValue();
                var tmp = new ProcessAccessRuleCollection(new StructHolderFieldReference(m_holder, tag));
                GC.KeepAlive(this);
                return tmp;
            }
        }
        #endregion
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            var t = obj as PolicyValuef0daa906;
            if (ReferenceEquals(t, null)) return false;
            
            bool result;
            
            // The lists match only with the same count and equal ProcessAccessRule entries at each
            // index. For example, [p] against [p, q] is false and two empty lists are true. Equal
            // lists with a differing Mandatory or Locked flag still return false.
            if (Value.SequenceEqual(t.Value) && Mandatory == t.Mandatory && Locked == t.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both records reachable until both lists have been walked and both flags
            // compared.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }
}
