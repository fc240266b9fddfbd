/*
 * Gives managed access to a native shared-folders anti-cryptor settings struct by handing out
 * typed wrappers that point into its memory. A getter creates a new wrapper on every call and
 * passes along the same holder and an address inside this struct. Equals compares the seven
 * members in turn through each member's own Equals, so equality depends on content and not on
 * object identity. The protected constructors let a derived type use a different struct id.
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



namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection
{
    [NativeStructInfo(Id = 0x155f576a)]
    public unsafe partial class SharedFoldersAntiCryptor : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, with the struct id that also appears in the
        /// NativeStructInfo attribute.
        /// </summary>
        internal SharedFoldersAntiCryptor(IStructHolder holder) : base(holder, 0x155f576a)  { }


        /// <summary>
        /// Wraps an existing native struct at pointer inside memory tied to owner.
        /// </summary>
        internal SharedFoldersAntiCryptor(IStructHolder owner, void* pointer) : base(owner, pointer, 0x155f576a) { }


        protected SharedFoldersAntiCryptor(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected SharedFoldersAntiCryptor(IStructHolder holder, uint id) : base(holder, id)  { }



        /// <summary>
        /// Casts the base's value pointer to the native anti-cryptor struct type for internal
        /// callers.
        /// </summary>
        internal ksc_settings_compatibility.BehaviourDetection.SharedFoldersAntiCryptor* NativePointer()

        {
            return (ksc_settings_compatibility.BehaviourDetection.SharedFoldersAntiCryptor*)GetNativeValue();
        }

#region Members

        public PolicyValuea0fc73cf Enabled
        {
            get
            {
                var pval = (ksc_settings_compatibility.BehaviourDetection.SharedFoldersAntiCryptor*)GetNativeValue();
                // Enabled is the first field, so its wrapper uses the struct's base address
                // unchanged, together with the shared m_holder.
                var loc_result = new PolicyValuea0fc73cf(m_holder, (void*)(pval));
                GC.KeepAlive(this);
                return loc_result;        
            }

        }
            
#endregion   

#region Equals&HashCode
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) return false;
            var cmpr_obj = obj as SharedFoldersAntiCryptor;
            if(cmpr_obj == null) return false;
            // Null or a non-matching type returns false first; after that, the seven members are
            // compared left to right, and the chain ends at the first member that differs.
            var res = (this.Enabled.Equals(cmpr_obj.Enabled) && this.Action.Equals(cmpr_obj.Action) && this.BlockSessionTimeout.Equals(cmpr_obj.BlockSessionTimeout) && this.ExclusionsList.Equals(cmpr_obj.ExclusionsList) && this.ProtectionScope.Equals(cmpr_obj.ProtectionScope) && this.SpecificFoldersList.Equals(cmpr_obj.SpecificFoldersList) && this.ExcludeFoldersList.Equals(cmpr_obj.ExcludeFoldersList));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
#endregion   

    }
}
