/*
 * Wraps a native settings record holding a list of DeviceRule entries plus Mandatory and Locked
 * flags, and gives two such records value equality. Constructors forward the holder, an optional
 * native address and a struct id to EkaStruct. The Value getter ties a DeviceRuleCollection to the
 * holder and to the record's address through a StructHolderFieldReference. GC.KeepAlive closes
 * each read.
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
    [NativeStructInfo(Id = 3891256186)]
    public partial class PolicyValuee7efdb7a : EkaStruct , IUnknownStruct
    {
        /// <summary>
        /// Internal constructors always pass this type's own id; the protected overloads take an id
        /// for subclasses.
        /// </summary>
        internal PolicyValuee7efdb7a(IStructHolder holder)
            : base(holder, 3891256186U)
        {
        }

    internal unsafe PolicyValuee7efdb7a(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3891256186U)
        {
        }

    protected unsafe PolicyValuee7efdb7a(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

    protected PolicyValuee7efdb7a(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

    /// <summary>
    /// The generated layout for this record is SettingsRecord25; the method only casts the stored
    /// address and does not extend its lifetime.
    /// </summary>
    internal unsafe ksc_settings_compatibility.SettingsRecord25* ToNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord25*) this.GetNativeValue();
        }
        
        #region Ekaized properties implementation
        public unsafe IList<DeviceRule> Value
        {
            get
            {
                // No collection is cached: each get makes a new field reference over the holder
                // and the current native address.
                var tag = GetNativeValue();
                var tmp = new DeviceRuleCollection(new StructHolderFieldReference(m_holder, tag));
                GC.KeepAlive(this);
                return tmp;
            }
        }
        #endregion
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            var t = obj as PolicyValuee7efdb7a;
            if (ReferenceEquals(t, null)) return false;
            
            bool result;
            
            // The lists must have the same length and equal DeviceRule entries position by
            // position. Lists [x] and [x, y] differ, while two empty lists match. Equal lists with
            // different Mandatory or Locked values still give false.
            if (Value.SequenceEqual(t.Value) && Mandatory == t.Mandatory && Locked == t.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers alive until the enumeration and flag reads above have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }
}
