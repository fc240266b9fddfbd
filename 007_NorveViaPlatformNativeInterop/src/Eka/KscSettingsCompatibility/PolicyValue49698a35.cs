/*
 * Wraps a native policy value whose payload is a list of exclusion groups, together with Mandatory
 * and Locked flags. Value returns a collection view built over a field reference that pairs the
 * holder with this struct's address. Equals compares the lists element by element and then the two
 * flags, so two instances match only when their groups are equal in the same order and both flags
 * agree.
 */
#pragma warning disable 1591
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

using NorveVia.Platform.NativeInterop.Details;

using OSS = NorveVia.UI.Framework.Eka.NativeStructs.OptionalStructScheme;
using NorveVia.UI.Framework.Eka.NativeStructs;

using CLID = System.UInt32;
using HASHKEY = NorveVia.Platform.NativeInterop.Details.HashKey;



namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0x49698a35)]
    public unsafe partial class PolicyValue49698a35 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, with the struct id given in the attribute.
        /// </summary>
        internal PolicyValue49698a35(IStructHolder holder) : base(holder, 0x49698a35)  { }


        /// <summary>
        /// Wraps an existing native struct at pointer inside memory tied to owner.
        /// </summary>
        internal PolicyValue49698a35(IStructHolder owner, void* pointer) : base(owner, pointer, 0x49698a35) { }


        protected PolicyValue49698a35(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected PolicyValue49698a35(IStructHolder holder, uint id) : base(holder, id)  { }



        /// <summary>
        /// Casts the base's value pointer to the native record type behind this policy value.
        /// </summary>
        internal ksc_settings_compatibility.SettingsRecord27* NativePointer()

        {
            return (ksc_settings_compatibility.SettingsRecord27*)GetNativeValue();
        }

#region Members

        public IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ExclusionGroup> Value
        {
            get
            {
                void* pval = GetNativeValue();
                // The list field is at offset zero, and a new ExclusionGroupCollection over a new
                // field reference is built on every read of Value.
                var loc_result = new ExclusionGroupCollection(new StructHolderFieldReference(m_holder, pval));
                GC.KeepAlive(this);
                return loc_result;        
            }

        }
            
#endregion   

#region Equals&HashCode
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) return false;
            var cmpr_obj = obj as PolicyValue49698a35;
            if(cmpr_obj == null) return false;
            // SequenceEqual needs equal counts and pairwise-equal elements in the same order, so
            // lists holding the same groups in a different order do not match; the flags are only
            // compared after the lists match.
            var res = (this.Value.SequenceEqual(cmpr_obj.Value) && this.Mandatory == cmpr_obj.Mandatory && this.Locked == cmpr_obj.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
#endregion   

    }
}
