/*
 * Wraps a native policy value that holds a behaviour-detection Action enum, with Mandatory and
 * Locked flags. The getter and setter read and write the enum in place at offset zero, so a write
 * takes effect in native memory at once and no separate commit step is needed in this class.
 * Equals compares the enum and both flags by value and returns false for null or for any other
 * type.
 */
#pragma warning disable 1591
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;

using OSS = NorveVia.UI.Framework.Eka.NativeStructs.OptionalStructScheme;
using NorveVia.UI.Framework.Eka.NativeStructs;

using CLID = System.UInt32;
using HASHKEY = NorveVia.Platform.NativeInterop.Details.HashKey;



namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0xaae0d8de)]
    public unsafe partial class PolicyValueaae0d8de : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, tagged with the struct id from the attribute.
        /// </summary>
        internal PolicyValueaae0d8de(IStructHolder holder) : base(holder, 0xaae0d8de)  { }


        /// <summary>
        /// Wraps an existing native struct at pointer inside memory tied to owner.
        /// </summary>
        internal PolicyValueaae0d8de(IStructHolder owner, void* pointer) : base(owner, pointer, 0xaae0d8de) { }


        /// <summary>
        /// The protected forms let a derived type supply its own struct id.
        /// </summary>
        protected PolicyValueaae0d8de(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected PolicyValueaae0d8de(IStructHolder holder, uint id) : base(holder, id)  { }



        /// <summary>
        /// Casts the base's value pointer to the native block type behind this policy value.
        /// </summary>
        internal ksc_settings_compatibility.SmallBlock14* NativePointer()

        {
            return (ksc_settings_compatibility.SmallBlock14*)GetNativeValue();
        }

#region Members

        public NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Action Value
        {
            get
            {
                // Reads the Action straight from offset zero; a raw value that matches no named
                // member still comes back as that number.
                var pval = *(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Action*)GetNativeValue();
                GC.KeepAlive(this);
                return pval;        
            }

            // The setter stores the enum's underlying value at offset zero without checking it
            // against the named members.
            set
            {
                *(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.Action*)GetNativeValue()= value;
                GC.KeepAlive(this);             
            }
        }
            
#endregion   

#region Equals&HashCode
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) return false;
            var cmpr_obj = obj as PolicyValueaae0d8de;
            if(cmpr_obj == null) return false;
            // Value is compared first, and Mandatory and Locked are only read while the earlier
            // comparisons have matched.
            var res = (this.Value == cmpr_obj.Value && this.Mandatory == cmpr_obj.Mandatory && this.Locked == cmpr_obj.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
#endregion   

    }
}
