// NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
#nullable enable

    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 46351004)]
    public partial class AgreementInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors bind AgreementInfo to 46351004, the same number as its
        /// NativeStructInfo attribute.
        /// </summary>
        internal AgreementInfo(IStructHolder holder) : base(holder, 46351004) { }

        internal unsafe AgreementInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 46351004) { }

        protected unsafe AgreementInfo(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected AgreementInfo(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        /// <summary>
        /// Gives interop code within this assembly a typed native view of the agreement.
        /// </summary>
        internal unsafe global::watchdog.patch_management.AgreementInfo* GetNativePointer() { return (global::watchdog.patch_management.AgreementInfo*)GetNativeValue(); }

        public unsafe bool HasData
        {
            // U1 marshals the bool as a single byte, which matches the one-byte read through the
            // System.Boolean pointer.
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value_ = (System.Boolean*)GetNativeValue(); try { var __result__ = *value_; return __result__; } finally { System.GC.KeepAlive(this); } }
            // Writes the byte in place in native memory. KeepAlive keeps the wrapper reachable
            // until the write completes.
            [param: MarshalAs(UnmanagedType.U1)]
            set { var value_ = (System.Boolean*)GetNativeValue(); *value_ = value; System.GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                if (obj is null)
                {
                    return false;
                }
            };
            {
                // The is test also accepts instances of types derived from AgreementInfo, which
                // then go on to the member comparison.
                if (!(obj is AgreementInfo other_struct))
                {
                    return false;
                }
                // HasData is compared first, then Id and Text with ==. If HasData differs, the
                // other two are never read.
                var result__ = HasData == other_struct.HasData && Id == other_struct.Id && Text == other_struct.Text;
                // Keeps both wrappers reachable until every native read of the comparison is done.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

    [NativeStructInfo(Id = 3310666062)]
    public partial class KsnAgreementInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// KsnAgreementInfo is stamped with 3310666062, matching its NativeStructInfo attribute.
        /// </summary>
        internal KsnAgreementInfo(IStructHolder holder) : base(holder, 3310666062) { }

        internal unsafe KsnAgreementInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 3310666062) { }

        protected unsafe KsnAgreementInfo(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected KsnAgreementInfo(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        internal unsafe global::watchdog.patch_management.KsnAgreementInfo* GetNativePointer() { return (global::watchdog.patch_management.KsnAgreementInfo*)GetNativeValue(); }

        public unsafe bool HasData
        {
            // Uses the same one-byte bool access as AgreementInfo.HasData, read and written
            // directly in native memory.
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value_ = (System.Boolean*)GetNativeValue(); try { var __result__ = *value_; return __result__; } finally { System.GC.KeepAlive(this); } }
            [param: MarshalAs(UnmanagedType.U1)]
            set { var value_ = (System.Boolean*)GetNativeValue(); *value_ = value; System.GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                if (obj is null)
                {
                    return false;
                }
            };
            {
                if (!(obj is KsnAgreementInfo other_struct))
                {
                    return false;
                }
                // Guids is compared as an ordered sequence, so the same identifiers listed in
                // another order make two agreements unequal.
                var result__ = HasData == other_struct.HasData && Guids.SequenceEqual(other_struct.Guids) && Text == other_struct.Text;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

    [NativeStructInfo(Id = 360599125)]
    public partial class SecurityCenterInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The internal constructors give SecurityCenterInfo the id 360599125 from its attribute.
        /// </summary>
        internal SecurityCenterInfo(IStructHolder holder) : base(holder, 360599125) { }

        internal unsafe SecurityCenterInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 360599125) { }

        protected unsafe SecurityCenterInfo(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected SecurityCenterInfo(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        internal unsafe global::watchdog.patch_management.SecurityCenterInfo* GetNativePointer() { return (global::watchdog.patch_management.SecurityCenterInfo*)GetNativeValue(); }

        public unsafe string UpdatedPolicyVersion
        {
            // Copies the native char buffer into a new string on every read via
            // Module1.ReadNativeChars. The property has no setter.
            get { var value_ = (global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue(); try { var __result__ = new string(Module1.ReadNativeChars(value_)); return __result__; } finally { System.GC.KeepAlive(this); } }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                if (obj is null)
                {
                    return false;
                }
            };
            {
                if (!(obj is SecurityCenterInfo other_struct))
                {
                    return false;
                }
                // All six members are compared with ==. UpdatedPolicyVersion, a string, matches
                // only on exact text, with case counted.
                var result__ = UpdatedPolicyVersion == other_struct.UpdatedPolicyVersion && UpdatedProductVersion == other_struct.UpdatedProductVersion && PluginVersion == other_struct.PluginVersion && WebPluginVersion == other_struct.WebPluginVersion && PluginDownloadUrl == other_struct.PluginDownloadUrl && MinKscVersion == other_struct.MinKscVersion;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

    [NativeStructInfo(Id = 149714165)]
    public partial class BasesDownloadSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// BasesDownloadSettings carries 149714165, the id from its NativeStructInfo attribute.
        /// </summary>
        internal BasesDownloadSettings(IStructHolder holder) : base(holder, 149714165) { }

        internal unsafe BasesDownloadSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 149714165) { }

        protected unsafe BasesDownloadSettings(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected BasesDownloadSettings(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        internal unsafe global::watchdog.patch_management.BasesDownloadSettings* GetNativePointer() { return (global::watchdog.patch_management.BasesDownloadSettings*)GetNativeValue(); }

        public unsafe bool NeedDownload
        {
            // NeedDownload is a single native byte, marshalled as U1 on both read and write.
            [return: MarshalAs(UnmanagedType.U1)]
            get { var value_ = (System.Boolean*)GetNativeValue(); try { var __result__ = *value_; return __result__; } finally { System.GC.KeepAlive(this); } }
            // Stores the flag straight into native memory, so every wrapper over the same address
            // sees the change.
            [param: MarshalAs(UnmanagedType.U1)]
            set { var value_ = (System.Boolean*)GetNativeValue(); *value_ = value; System.GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                if (obj is null)
                {
                    return false;
                }
            };
            {
                if (!(obj is BasesDownloadSettings other_struct))
                {
                    return false;
                }
                // Ten members are compared in order with ==. Two settings that differ only in
                // CleanerFolder still read all nine earlier members before returning false.
                var result__ = NeedDownload == other_struct.NeedDownload && UpdateFilters == other_struct.UpdateFilters && UpdateRoot == other_struct.UpdateRoot && SelfUpdateFilters == other_struct.SelfUpdateFilters && SelfUpdateRoot == other_struct.SelfUpdateRoot && TargetFolder == other_struct.TargetFolder && NeedUpdateCleaner == other_struct.NeedUpdateCleaner && CleanerUpdateFilters == other_struct.CleanerUpdateFilters && CleanerUpdateRoot == other_struct.CleanerUpdateRoot && CleanerFolder == other_struct.CleanerFolder;
                // Keeps both wrappers reachable while their native memory is still being read.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

    [NativeStructInfo(Id = 1672200640)]
    public partial class PatchInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// PatchInfo carries 1672200640, the same number as its NativeStructInfo attribute.
        /// </summary>
        internal PatchInfo(IStructHolder holder) : base(holder, 1672200640) { }

        internal unsafe PatchInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 1672200640) { }

        protected unsafe PatchInfo(IStructHolder owner, void* pointer, System.UInt32 id) : base(owner, pointer, id) { }

        protected PatchInfo(IStructHolder holder, System.UInt32 id) : base(holder, id) { }

        internal unsafe global::watchdog.patch_management.PatchInfo* GetNativePointer() { return (global::watchdog.patch_management.PatchInfo*)GetNativeValue(); }

        public unsafe System.Guid Id
        {
            // Module1.ReadNativeGuid converts the native guid_t layout into a System.Guid. The
            // Guid is returned by value, so changing the result never touches native memory.
            get { var value_ = (global::NativeLayouts.guid_t*)GetNativeValue(); try { var __result__ = Module1.ReadNativeGuid(value_); return __result__; } finally { System.GC.KeepAlive(this); } }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            {
                if (obj is null)
                {
                    return false;
                }
            };
            {
                if (!(obj is PatchInfo other_struct))
                {
                    return false;
                }
                // Nineteen members take part. Eula, KsnAgreement, SecurityCenterInfo and
                // BasesDownloadSettings use their own Equals, so equality reaches into the nested
                // native structs, while the rest use ==. For example, two patches with the same Id
                // but different Status are unequal.
                var result__ = Id == other_struct.Id && ReleaseTime == other_struct.ReleaseTime && Status == other_struct.Status && Type == other_struct.Type && ProductLocale == other_struct.ProductLocale && UpdateName == other_struct.UpdateName && InfoUrl == other_struct.InfoUrl && Description == other_struct.Description && Eula.Equals(other_struct.Eula) && KsnAgreement.Equals(other_struct.KsnAgreement) && InstallTime == other_struct.InstallTime && InstallError == other_struct.InstallError && InstallErrorText == other_struct.InstallErrorText && Critical == other_struct.Critical && Uninstallable == other_struct.Uninstallable && InstallAlways == other_struct.InstallAlways && SecurityCenterInfo.Equals(other_struct.SecurityCenterInfo) && BasesDownloadSettings.Equals(other_struct.BasesDownloadSettings) && InstallerParams == other_struct.InstallerParams;
                // Keeps both wrappers reachable until the nested comparisons have finished reading
                // native memory.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                System.GC.KeepAlive(this);
                return result__;
            };
        }
    }

}
