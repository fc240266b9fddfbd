/*
 * Wraps a native policy value whose payload is a list of registry-change rules, alongside
 * Mandatory and Locked fields that Equals also compares. Value exposes the native list through a
 * RegistryChangeRuleCollection bound to this object's holder and native address. Equality compares
 * the lists element by element, in order.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    /// <seealso cref="ksc_settings_compatibility.SettingsRecord34" />
    [NativeStructInfo(Id = 839126589U)]
    public partial class PolicyValue32040e3d : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct 
    {
        /// <summary>
        /// Binds to the holder alone with the id from the NativeStructInfo attribute. The protected
        /// overloads below accept another id.
        /// </summary>
        internal PolicyValue32040e3d(IStructHolder holder) : base(holder, 839126589U)
        {
        }

        internal unsafe PolicyValue32040e3d(IStructHolder owner, void* pointer) : base(owner, pointer, 839126589U)
        {
        }

        protected unsafe PolicyValue32040e3d(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValue32040e3d(IStructHolder holder, uint id) : base(holder, id)
        {
        }

 
        /// <summary>
        /// Reinterprets the holder's native value as the typed record pointer.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.SettingsRecord34* NativePointer()
        {
            return (global::ksc_settings_compatibility.SettingsRecord34*)base.GetNativeValue();
        }

        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.RegistryChangeRule> Value {
            get     
            {
                // Each call builds a new collection from a StructHolderFieldReference that pairs
                // this holder with the untyped native address. KeepAlive holds this object until
                // the collection has been built.
                var nativeValue = base.GetNativeValue();
                
                var _r =  new global::NorveVia.Platform.NativeInterop.Details.RegistryChangeRuleCollection(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, nativeValue));
                GC.KeepAlive(this);
                return _r;
            }        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                 return false;
            }
            // `as` gives null for other types, so they compare unequal.
            var other = obj as PolicyValue32040e3d;
            if (other == null)
            {
                 return false;
            }
            
            bool _r;

            // The other list is read first. SequenceEqual then walks both lists in order using
            // each rule's equality, so [A, B] against [B, A], or lists of different lengths,
            // compare unequal.
            var temp_Value = other.Value;

            if (Value.SequenceEqual(temp_Value) == true && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                _r = true;
            }
            else
            {
                _r = false;
            }
            
            // Keeps both objects reachable until the list walk has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _r;
        }

    }
}
