/*
 * Exposes a native behaviour-detection settings struct as a managed view whose members are
 * themselves wrappers over the same native memory. Each getter builds a new wrapper object on
 * every call and does not cache it, so two reads give two distinct objects over the same address.
 * Equals compares the members one by one through their own Equals, so two Settings are equal when
 * their contents match, even if they are separate objects.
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
    [NativeStructInfo(Id = 0xe9221213)]
    public unsafe partial class Settings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, tagging it with the same struct id as the
        /// attribute above.
        /// </summary>
        internal Settings(IStructHolder holder) : base(holder, 0xe9221213)  { }


        /// <summary>
        /// Wraps an existing native struct at pointer inside memory tied to owner.
        /// </summary>
        internal Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 0xe9221213) { }


        protected Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected Settings(IStructHolder holder, uint id) : base(holder, id)  { }



        /// <summary>
        /// Casts the base's value pointer to the native settings struct type for typed internal
        /// access.
        /// </summary>
        internal ksc_settings_compatibility.BehaviourDetection.Settings* NativePointer()

        {
            return (ksc_settings_compatibility.BehaviourDetection.Settings*)GetNativeValue();
        }

#region Members

        public PolicyValuea0fc73cf Enabled
        {
            get
            {
                var pval = (ksc_settings_compatibility.BehaviourDetection.Settings*)GetNativeValue();
                // Enabled sits at offset zero of the struct, so its wrapper is built on the
                // struct's own address and shares m_holder rather than getting a holder of its
                // own.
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
            var cmpr_obj = obj as Settings;
            if(cmpr_obj == null) return false;
            // Members are compared in the order written, and evaluation stops at the first one
            // that differs; null or an object of another type has already returned false.
            var res = (this.Enabled.Equals(cmpr_obj.Enabled) && this.BdEnabledBySF.Equals(cmpr_obj.BdEnabledBySF) && this.Action.Equals(cmpr_obj.Action) && this.LocalProtection.Equals(cmpr_obj.LocalProtection) && this.SfAntiCryptor.Equals(cmpr_obj.SfAntiCryptor));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
#endregion   

    }
}
