/*
 * Wraps a native policy value carrying a list of named-pipe rules together with Mandatory and
 * Locked fields. Value exposes the list through a NamedPipeRuleCollection built over this holder
 * and native address. Equality checks the list element by element and then the two flags.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    /// <seealso cref="ksc_settings_compatibility.SettingsRecord30" />
    [NativeStructInfo(Id = 2468654725U)]
    public partial class PolicyValue9324ae85 : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct 
    {
        /// <summary>
        /// Binds to the holder alone with the id from the NativeStructInfo attribute. The protected
        /// overloads below accept a caller-supplied id.
        /// </summary>
        internal PolicyValue9324ae85(IStructHolder holder) : base(holder, 2468654725U)
        {
        }

        internal unsafe PolicyValue9324ae85(IStructHolder owner, void* pointer) : base(owner, pointer, 2468654725U)
        {
        }

        protected unsafe PolicyValue9324ae85(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValue9324ae85(IStructHolder holder, uint id) : base(holder, id)
        {
        }

 
        /// <summary>
        /// Casts the holder's native value to the typed record pointer.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.SettingsRecord30* NativePointer()
        {
            return (global::ksc_settings_compatibility.SettingsRecord30*)base.GetNativeValue();
        }

        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.NamedPipeRule> Value {
            get     
            {
                // A new NamedPipeRuleCollection is created per call from a
                // StructHolderFieldReference of this holder and native address.
                var nativeValue = base.GetNativeValue();
                
                var _r =  new global::NorveVia.Platform.NativeInterop.Details.NamedPipeRuleCollection(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, nativeValue));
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
            // `as` turns a foreign type into null, which returns false.
            var other = obj as PolicyValue9324ae85;
            if (other == null)
            {
                 return false;
            }
            
            bool _r;

            // The lists must have the same length and pairwise-equal rules in the same order.
            // Mandatory and Locked are compared only after the lists match, because && stops at
            // the first false.
            var temp_Value = other.Value;

            if (Value.SequenceEqual(temp_Value) == true && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                _r = true;
            }
            else
            {
                _r = false;
            }
            
            // Keeps both objects reachable until the comparison has completed.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _r;
        }

    }
}
