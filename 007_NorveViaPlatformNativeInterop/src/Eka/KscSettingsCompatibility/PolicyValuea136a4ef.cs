/*
 * Wraps a native policy value whose payload is a list of behaviour-detection folder rules, with
 * Mandatory and Locked flags. Value returns a BehaviourFolderRuleCollection over a field reference
 * to this struct's address. Equals compares the lists element by element, and the folder-rule
 * Equals decides element equality, so two rules match when their Enabled and Path are equal. The
 * flags are compared after the lists.
 */
#pragma warning disable 1591
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using NorveVia.Platform.NativeInterop.Details;

using OSS = NorveVia.UI.Framework.Eka.NativeStructs.OptionalStructScheme;
using NorveVia.UI.Framework.Eka.NativeStructs;

using CLID = System.UInt32;
using HASHKEY = NorveVia.Platform.NativeInterop.Details.HashKey;



namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0xa136a4ef)]
    public unsafe partial class PolicyValuea136a4ef : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, with the struct id given in the attribute.
        /// </summary>
        internal PolicyValuea136a4ef(IStructHolder holder) : base(holder, 0xa136a4ef)  { }


        /// <summary>
        /// Wraps an existing native struct at pointer inside memory tied to owner.
        /// </summary>
        internal PolicyValuea136a4ef(IStructHolder owner, void* pointer) : base(owner, pointer, 0xa136a4ef) { }


        protected PolicyValuea136a4ef(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected PolicyValuea136a4ef(IStructHolder holder, uint id) : base(holder, id)  { }



        /// <summary>
        /// Casts the base's value pointer to the native record type behind this policy value.
        /// </summary>
        internal ksc_settings_compatibility.SettingsRecord12* NativePointer()

        {
            return (ksc_settings_compatibility.SettingsRecord12*)GetNativeValue();
        }

#region Members

        public IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.FolderRule> Value
        {
            get
            {
                void* pval = GetNativeValue();
                // The rule list starts at offset zero; each read of Value builds a new collection
                // and a new field reference, both sharing m_holder.
                var loc_result = new BehaviourFolderRuleCollection(new StructHolderFieldReference(m_holder, pval));
                GC.KeepAlive(this);
                return loc_result;        
            }

        }
            
#endregion   

#region Equals&HashCode
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) return false;
            var cmpr_obj = obj as PolicyValuea136a4ef;
            if(cmpr_obj == null) return false;
            // SequenceEqual needs the same count and matching rules at each position, so the same
            // rules in a different order compare unequal.
            var res = (this.Value.SequenceEqual(cmpr_obj.Value) && this.Mandatory == cmpr_obj.Mandatory && this.Locked == cmpr_obj.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
#endregion   

    }
}
