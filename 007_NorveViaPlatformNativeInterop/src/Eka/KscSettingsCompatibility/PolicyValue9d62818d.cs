/*
 * Wraps a native policy value that holds a ProtectionScopeMode enum, with Mandatory and Locked
 * flags, and reads and writes the enum directly in native memory. The getter and setter
 * dereference the base pointer as the enum type, so they touch exactly the enum's underlying size
 * at offset zero. Equals compares the enum and both flags by value.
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
    [NativeStructInfo(Id = 0x9d62818d)]
    public unsafe partial class PolicyValue9d62818d : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, tagged with the struct id from the attribute.
        /// </summary>
        internal PolicyValue9d62818d(IStructHolder holder) : base(holder, 0x9d62818d)  { }


        /// <summary>
        /// Wraps an existing native struct at pointer inside memory tied to owner.
        /// </summary>
        internal PolicyValue9d62818d(IStructHolder owner, void* pointer) : base(owner, pointer, 0x9d62818d) { }


        /// <summary>
        /// The protected forms let a derived type supply its own struct id.
        /// </summary>
        protected PolicyValue9d62818d(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected PolicyValue9d62818d(IStructHolder holder, uint id) : base(holder, id)  { }



        /// <summary>
        /// Casts the base's value pointer to the native block type behind this policy value.
        /// </summary>
        internal ksc_settings_compatibility.SmallBlock15* NativePointer()

        {
            return (ksc_settings_compatibility.SmallBlock15*)GetNativeValue();
        }

#region Members

        public NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.ProtectionScopeMode Value
        {
            get
            {
                // Reads the enum straight from offset zero; a raw value that matches no named
                // member is returned as it is, since C# enums can hold any value of their
                // underlying type.
                var pval = *(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.ProtectionScopeMode*)GetNativeValue();
                GC.KeepAlive(this);
                return pval;        
            }

            // The setter writes the value to offset zero without any range check, so any cast
            // integer is stored as it is.
            set
            {
                *(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection.ProtectionScopeMode*)GetNativeValue()= value;
                GC.KeepAlive(this);             
            }
        }
            
#endregion   

#region Equals&HashCode
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) return false;
            var cmpr_obj = obj as PolicyValue9d62818d;
            if(cmpr_obj == null) return false;
            // Null or another type gives false; otherwise the enum and both flags must all be
            // equal.
            var res = (this.Value == cmpr_obj.Value && this.Mandatory == cmpr_obj.Mandatory && this.Locked == cmpr_obj.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
#endregion   

    }
}
