// The fields of the records in Generated.Eka.CPP.WatchDog.cs that their Equals reads and their file does not
// hold. The native layout gives no offsets: inferred, laid out after the field each record's file reads (at 0),
// in the order the Equals names them, each at its own size's boundary (a flag 1 byte, a guid 16 bytes at a
// 4-byte boundary, a status, type, locale or error code 4 bytes, a native datetime_t 8 bytes, a native list
// 16 bytes, a text 32 bytes, the nested AgreementInfo/KsnAgreementInfo 56 bytes, SecurityCenterInfo 192
// bytes, BasesDownloadSettings 272 bytes); the types follow the names and the 041 callers. The real offsets
// are not known.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
    public partial class AgreementInfo
    {
        public unsafe System.Guid Id
        {
            get { var result = Module1.ReadNativeGuid((global::NativeLayouts.guid_t*)((byte*)GetNativeValue() + 4)); System.GC.KeepAlive(this); return result; }
        }

        public string Text
        {
            get { string result = m_holder.GetString(24, 32); System.GC.KeepAlive(this); return result; }
        }
    }

    public partial class KsnAgreementInfo
    {
        public unsafe IList<System.Guid> Guids
        {
            get { var result = new PatchGuidList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8)); System.GC.KeepAlive(this); return result; }
        }

        public string Text
        {
            get { string result = m_holder.GetString(24, 32); System.GC.KeepAlive(this); return result; }
        }
    }

    public partial class SecurityCenterInfo
    {
        public unsafe string UpdatedProductVersion
        {
            get { var result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32))); System.GC.KeepAlive(this); return result; }
        }

        public unsafe string PluginVersion
        {
            get { var result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 64))); System.GC.KeepAlive(this); return result; }
        }

        public unsafe string WebPluginVersion
        {
            get { var result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 96))); System.GC.KeepAlive(this); return result; }
        }

        public unsafe string PluginDownloadUrl
        {
            get { var result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 128))); System.GC.KeepAlive(this); return result; }
        }

        public unsafe string MinKscVersion
        {
            get { var result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 160))); System.GC.KeepAlive(this); return result; }
        }
    }

    public partial class BasesDownloadSettings
    {
        public string UpdateFilters
        {
            get { string result = m_holder.GetString(8, 32); System.GC.KeepAlive(this); return result; }
        }

        public string UpdateRoot
        {
            get { string result = m_holder.GetString(40, 32); System.GC.KeepAlive(this); return result; }
        }

        public string SelfUpdateFilters
        {
            get { string result = m_holder.GetString(72, 32); System.GC.KeepAlive(this); return result; }
        }

        public string SelfUpdateRoot
        {
            get { string result = m_holder.GetString(104, 32); System.GC.KeepAlive(this); return result; }
        }

        public string TargetFolder
        {
            get { string result = m_holder.GetString(136, 32); System.GC.KeepAlive(this); return result; }
        }

        public unsafe bool NeedUpdateCleaner
        {
            get { bool result = *((byte*)GetNativeValue() + 168) != 0; System.GC.KeepAlive(this); return result; }
        }

        public string CleanerUpdateFilters
        {
            get { string result = m_holder.GetString(176, 32); System.GC.KeepAlive(this); return result; }
        }

        public string CleanerUpdateRoot
        {
            get { string result = m_holder.GetString(208, 32); System.GC.KeepAlive(this); return result; }
        }

        public string CleanerFolder
        {
            get { string result = m_holder.GetString(240, 32); System.GC.KeepAlive(this); return result; }
        }
    }

    public partial class PatchInfo
    {
        /// <summary>
        /// A new native record, filled by IPatchInfoProvider.GetPatchInfo (041 PatchUpdatesViewModel).
        /// </summary>
        public PatchInfo()
        {
        }

        public unsafe System.DateTime ReleaseTime
        {
            get { var result = Module1.FromUnixSeconds(*(global::datetime_t*)((byte*)GetNativeValue() + 16)); System.GC.KeepAlive(this); return result; }
        }

        public unsafe PatchStatus Status
        {
            get { var result = *(PatchStatus*)((byte*)GetNativeValue() + 24); System.GC.KeepAlive(this); return result; }
        }

        public unsafe UpdateType Type
        {
            get { var result = *(UpdateType*)((byte*)GetNativeValue() + 28); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint ProductLocale
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 32); System.GC.KeepAlive(this); return result; }
        }

        public string UpdateName
        {
            get { string result = m_holder.GetString(40, 32); System.GC.KeepAlive(this); return result; }
        }

        public string InfoUrl
        {
            get { string result = m_holder.GetString(72, 32); System.GC.KeepAlive(this); return result; }
        }

        public string Description
        {
            get { string result = m_holder.GetString(104, 32); System.GC.KeepAlive(this); return result; }
        }

        public unsafe AgreementInfo Eula
        {
            get { var result = new AgreementInfo(m_holder, (byte*)GetNativeValue() + 136); System.GC.KeepAlive(this); return result; }
        }

        public unsafe KsnAgreementInfo KsnAgreement
        {
            get { var result = new KsnAgreementInfo(m_holder, (byte*)GetNativeValue() + 192); System.GC.KeepAlive(this); return result; }
        }

        public unsafe System.DateTime InstallTime
        {
            get { var result = Module1.FromUnixSeconds(*(global::datetime_t*)((byte*)GetNativeValue() + 248)); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint InstallError
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 256); System.GC.KeepAlive(this); return result; }
        }

        public string InstallErrorText
        {
            get { string result = m_holder.GetString(264, 32); System.GC.KeepAlive(this); return result; }
        }

        public unsafe bool Critical
        {
            get { bool result = *((byte*)GetNativeValue() + 296) != 0; System.GC.KeepAlive(this); return result; }
        }

        public unsafe bool Uninstallable
        {
            get { bool result = *((byte*)GetNativeValue() + 297) != 0; System.GC.KeepAlive(this); return result; }
        }

        public unsafe bool InstallAlways
        {
            get { bool result = *((byte*)GetNativeValue() + 298) != 0; System.GC.KeepAlive(this); return result; }
        }

        public unsafe SecurityCenterInfo SecurityCenterInfo
        {
            get { var result = new SecurityCenterInfo(m_holder, (byte*)GetNativeValue() + 304); System.GC.KeepAlive(this); return result; }
        }

        public unsafe BasesDownloadSettings BasesDownloadSettings
        {
            get { var result = new BasesDownloadSettings(m_holder, (byte*)GetNativeValue() + 496); System.GC.KeepAlive(this); return result; }
        }

        public string InstallerParams
        {
            get { string result = m_holder.GetString(768, 32); System.GC.KeepAlive(this); return result; }
        }
    }
}
