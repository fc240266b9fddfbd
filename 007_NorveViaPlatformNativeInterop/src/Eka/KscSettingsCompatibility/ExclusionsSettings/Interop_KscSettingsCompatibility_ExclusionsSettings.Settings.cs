/*
 * Exposes the top-level native exclusions settings struct, which holds a threats part and a
 * scan-exclusions-and-trusted-zone part, each reached through its own wrapper. The Threats getter
 * builds a new ThreatsSettings wrapper on the struct's own address and shares the same holder.
 * Equals delegates to the member wrappers, so two Settings compare equal when their nested
 * contents match, however deep the nesting goes.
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



namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    [NativeStructInfo(Id = 0x852d0287)]
    public unsafe partial class Settings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, with the struct id given in the attribute.
        /// </summary>
        internal Settings(IStructHolder holder) : base(holder, 0x852d0287)  { }


        /// <summary>
        /// Wraps an existing native struct at pointer inside memory tied to owner.
        /// </summary>
        internal Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x852d0287) { }


        protected Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected Settings(IStructHolder holder, uint id) : base(holder, id)  { }



        /// <summary>
        /// Casts the base's value pointer to the native exclusions settings struct type.
        /// </summary>
        internal ksc_settings_compatibility.ExclusionsSettings.Settings* NativePointer()

        {
            return (ksc_settings_compatibility.ExclusionsSettings.Settings*)GetNativeValue();
        }

#region Members

        public ThreatsSettings Threats
        {
            get
            {
                var pval = (ksc_settings_compatibility.ExclusionsSettings.Settings*)GetNativeValue();
                // Threats is at offset zero, so the nested wrapper takes the unchanged base
                // address; a new one is created on every read.
                var loc_result = new ThreatsSettings(m_holder, (void*)(pval));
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
            // Threats is compared first, and ScanExclusionsAndTrustedZone is only read if Threats
            // matches.
            var res = (this.Threats.Equals(cmpr_obj.Threats) && this.ScanExclusionsAndTrustedZone.Equals(cmpr_obj.ScanExclusionsAndTrustedZone));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
#endregion   

    }
}
