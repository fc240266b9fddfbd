/*
 * Wraps a native policy value holding a list of WMI query rules plus Mandatory and Locked fields.
 * Value exposes the list through a WmiQueryRuleCollection over this holder and native address.
 * Equals compares the lists in order and then both flags.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    /// <seealso cref="ksc_settings_compatibility.LargeBlock01" />
    [NativeStructInfo(Id = 3796006210U)]
    public partial class PolicyValuee2427542 : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct 
    {
        /// <summary>
        /// Binds to the holder with the id from the NativeStructInfo attribute. The protected
        /// overloads below let a derived class pass a different id.
        /// </summary>
        internal PolicyValuee2427542(IStructHolder holder) : base(holder, 3796006210U)
        {
        }

        internal unsafe PolicyValuee2427542(IStructHolder owner, void* pointer) : base(owner, pointer, 3796006210U)
        {
        }

        protected unsafe PolicyValuee2427542(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValuee2427542(IStructHolder holder, uint id) : base(holder, id)
        {
        }

 
        /// <summary>
        /// Returns the holder's native value as the typed block pointer.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.LargeBlock01* NativePointer()
        {
            return (global::ksc_settings_compatibility.LargeBlock01*)base.GetNativeValue();
        }

        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.WmiQueryRule> Value {
            get     
            {
                // Each call wraps the untyped native address and this holder in a
                // StructHolderFieldReference and returns a new collection over it.
                var nativeValue = base.GetNativeValue();
                
                var _r =  new global::NorveVia.Platform.NativeInterop.Details.WmiQueryRuleCollection(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, nativeValue));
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
            // An argument of another type becomes null and gives false.
            var other = obj as PolicyValuee2427542;
            if (other == null)
            {
                 return false;
            }
            
            bool _r;

            // SequenceEqual pairs the rules by position, so the same rules in a different order,
            // or an extra rule at the end, make the values unequal. Mandatory and Locked are
            // checked only if the lists match.
            var temp_Value = other.Value;

            if (Value.SequenceEqual(temp_Value) == true && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                _r = true;
            }
            else
            {
                _r = false;
            }
            
            // Keeps both objects alive until all the reads are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _r;
        }

    }
}
