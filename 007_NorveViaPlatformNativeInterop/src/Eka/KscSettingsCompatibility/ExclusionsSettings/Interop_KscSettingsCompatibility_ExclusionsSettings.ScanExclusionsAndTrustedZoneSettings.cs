/*
 * Wraps a native struct that groups scan exclusions, trusted applications, certificate storage,
 * local-override flags and exclusion groups, and gives access to each part through a typed
 * wrapper. The getters cast the base pointer, build a new wrapper that shares this object's
 * holder, and return it; nothing is cached between calls. Equals walks all twelve members in a
 * fixed order through their own Equals and stops at the first mismatch. Because every member
 * getter builds a new object, one Equals call on two equal instances creates twenty-four wrapper
 * objects.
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
    [NativeStructInfo(Id = 0x2b6ee4a5)]
    public unsafe partial class ScanExclusionsAndTrustedZoneSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, tagged with the struct id from the attribute.
        /// </summary>
        internal ScanExclusionsAndTrustedZoneSettings(IStructHolder holder) : base(holder, 0x2b6ee4a5)  { }


        /// <summary>
        /// Wraps an existing native struct at pointer inside memory tied to owner.
        /// </summary>
        internal ScanExclusionsAndTrustedZoneSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x2b6ee4a5) { }


        /// <summary>
        /// The protected forms let a derived type supply its own struct id.
        /// </summary>
        protected ScanExclusionsAndTrustedZoneSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected ScanExclusionsAndTrustedZoneSettings(IStructHolder holder, uint id) : base(holder, id)  { }



        /// <summary>
        /// Casts the base's value pointer to the native scan-exclusions struct type for internal
        /// typed access.
        /// </summary>
        internal ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings* NativePointer()

        {
            return (ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
        }

#region Members

        public PolicyValuee9501af5 ScanExclusions
        {
            get
            {
                var pval = (ksc_settings_compatibility.ExclusionsSettings.ScanExclusionsAndTrustedZoneSettings*)GetNativeValue();
                // ScanExclusions sits at offset zero, so its wrapper is built on the struct's own
                // address; it shares m_holder and is not given a separate one.
                var loc_result = new PolicyValuee9501af5(m_holder, (void*)(pval));
                GC.KeepAlive(this);
                return loc_result;        
            }

        }
            
#endregion   

#region Equals&HashCode
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) return false;
            var cmpr_obj = obj as ScanExclusionsAndTrustedZoneSettings;
            if(cmpr_obj == null) return false;
            // Null or a non-matching type gives false before any member is read; after that,
            // equality needs all twelve members to match, and the && chain stops at the first one
            // that differs.
            var res = (this.ScanExclusions.Equals(cmpr_obj.ScanExclusions) && this.TrustedApplications.Equals(cmpr_obj.TrustedApplications) && this.TrustedApplicationsWithHash.Equals(cmpr_obj.TrustedApplicationsWithHash) && this.CertificateStorage.Equals(cmpr_obj.CertificateStorage) && this.AllowUseLocalScanExclusions.Equals(cmpr_obj.AllowUseLocalScanExclusions) && this.AllowUseLocalTrustedApps.Equals(cmpr_obj.AllowUseLocalTrustedApps) && this.LocalScanExclusions.Equals(cmpr_obj.LocalScanExclusions) && this.LocalTrustedApplications.Equals(cmpr_obj.LocalTrustedApplications) && this.LocalTrustedApplicationsWithHash.Equals(cmpr_obj.LocalTrustedApplicationsWithHash) && this.EdrExclusionsSettings.Equals(cmpr_obj.EdrExclusionsSettings) && this.ExclusionGroups.Equals(cmpr_obj.ExclusionGroups) && this.LocalExclusionGroups.Equals(cmpr_obj.LocalExclusionGroups));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
#endregion   

    }
}
