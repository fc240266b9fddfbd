/*
 * Wraps a native policy value holding a list of code-injection rules plus Mandatory and Locked
 * fields. Value exposes that list through a CodeInjectionRuleCollection tied to this holder and
 * native address. Equals requires equal lists in the same order and equal Mandatory and Locked
 * values.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    /// <seealso cref="ksc_settings_compatibility.SettingsRecord24" />
    [NativeStructInfo(Id = 1096539583U)]
    public partial class PolicyValue415bddbf : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct 
    {
        /// <summary>
        /// Binds to the holder with the id from the NativeStructInfo attribute. The protected
        /// overloads below let a derived class pass another id.
        /// </summary>
        internal PolicyValue415bddbf(IStructHolder holder) : base(holder, 1096539583U)
        {
        }

        internal unsafe PolicyValue415bddbf(IStructHolder owner, void* pointer) : base(owner, pointer, 1096539583U)
        {
        }

        protected unsafe PolicyValue415bddbf(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValue415bddbf(IStructHolder holder, uint id) : base(holder, id)
        {
        }

 
        /// <summary>
        /// Returns the holder's native value cast to the typed record pointer.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.SettingsRecord24* NativePointer()
        {
            return (global::ksc_settings_compatibility.SettingsRecord24*)base.GetNativeValue();
        }

        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.CodeInjectionRule> Value {
            get     
            {
                // Builds a fresh collection on every call over a StructHolderFieldReference of
                // this holder and the raw native address.
                var nativeValue = base.GetNativeValue();
                
                var _r =  new global::NorveVia.Platform.NativeInterop.Details.CodeInjectionRuleCollection(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, nativeValue));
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
            // An argument of another type becomes null and yields false.
            var other = obj as PolicyValue415bddbf;
            if (other == null)
            {
                 return false;
            }
            
            bool _r;

            // SequenceEqual compares the rules pairwise in order and fails on a length or element
            // mismatch. For example, one list of two rules against one of three is false even if
            // the first two match.
            var temp_Value = other.Value;

            if (Value.SequenceEqual(temp_Value) == true && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                _r = true;
            }
            else
            {
                _r = false;
            }
            
            // Keeps both objects alive until the comparison is finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _r;
        }

    }
}
