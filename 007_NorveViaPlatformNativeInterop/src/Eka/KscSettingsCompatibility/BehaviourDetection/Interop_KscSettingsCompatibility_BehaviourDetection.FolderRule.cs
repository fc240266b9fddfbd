/*
 * Wraps a native folder-rule struct so managed code can read and write its fields in place,
 * through the value pointer held by the EkaStruct base. Enabled reads and writes the struct's
 * first byte directly. Equals compares two wrappers by their field values, not by reference, and
 * the policy list wrappers use it when they compare collections of these rules.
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
    [NativeStructInfo(Id = 0xaa9cc2c0)]
    public unsafe partial class FolderRule : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone and passes the same struct id as the
        /// NativeStructInfo attribute, so the base ties the holder to this struct type.
        /// </summary>
        internal FolderRule(IStructHolder holder) : base(holder, 0xaa9cc2c0)  { }


        /// <summary>
        /// Wraps an existing native struct at pointer, inside memory tied to owner; the pointer is
        /// not checked here.
        /// </summary>
        internal FolderRule(IStructHolder owner, void* pointer) : base(owner, pointer, 0xaa9cc2c0) { }


        /// <summary>
        /// These protected forms let a derived type pass its own struct id in place of this one.
        /// </summary>
        protected FolderRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected FolderRule(IStructHolder holder, uint id) : base(holder, id)  { }



        /// <summary>
        /// Casts the base's raw value pointer to the native struct type, for internal callers that
        /// need typed access to its fields.
        /// </summary>
        internal ksc_settings_compatibility.BehaviourDetection.FolderRule* NativePointer()

        {
            return (ksc_settings_compatibility.BehaviourDetection.FolderRule*)GetNativeValue();
        }

#region Members
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Enabled lives at offset zero, and any nonzero byte reads as true, so a stored 2
                // still reads as true.
                var pval = *(((byte*)GetNativeValue())) != 0;
                // Keeps this wrapper reachable until the pointer read has finished, so the wrapper
                // cannot be collected while the read is still in progress.
                GC.KeepAlive(this);
                return pval;        
            }

            // The setter writes a one-byte C# bool at the same address, so it stores 1 or 0 there.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)GetNativeValue()= value;
                GC.KeepAlive(this);             
            }
        }
            
#endregion   

#region Equals&HashCode
        /// <summary>
        /// Null or any object that is not a FolderRule gives false; otherwise both Enabled and Path
        /// must match, and the &amp;&amp; skips reading Path once Enabled differs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) return false;
            var cmpr_obj = obj as FolderRule;
            if(cmpr_obj == null) return false;
            var res = (this.Enabled == cmpr_obj.Enabled && this.Path == cmpr_obj.Path);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
#endregion   

    }
}
