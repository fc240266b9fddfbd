using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade
{
    // The fields of the interproduct facade records that their Equals compares besides the one each
    // record reads itself at 0. The native layouts give no offsets: they are inferred, fields in the
    // order that Equals names them; a native text takes 32 bytes, a count 8, a time 8 (seconds since
    // 1970, as Module1 converts them), a flag 1.

    public partial class RemainingTrafficInfo
    {
        public ulong TrafficRemainBytes
        {
            get { ulong result = m_holder.Read<ulong>(8, 8); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 8, 8); GC.KeepAlive(this); }
        }

        public DateTime TrafficRemainBytesResetTime
        {
            get { DateTime result = Module1.FromUnixSeconds(m_holder.Read<ulong>(16, 8)); GC.KeepAlive(this); return result; }
        }
    }

    public partial class RegionInfo
    {
        public bool OnlyPaidMode
        {
            get { bool result = m_holder.Read<byte>(32, 1) != 0; GC.KeepAlive(this); return result; }
            set { m_holder.Write(value ? (byte)1 : (byte)0, 32, 1); GC.KeepAlive(this); }
        }
    }

    // KsdeLicenseInfo: the licence mode and type, 4 bytes each, then the two installation ids.
    public partial class KsdeLicenseInfo
    {
        public LicenseStateMode LicenseMode
        {
            get { LicenseStateMode result = (LicenseStateMode)m_holder.GetUInt32(0, 4, 0); GC.KeepAlive(this); return result; }
        }

        public LicenseType LicenseType
        {
            get { LicenseType result = (LicenseType)m_holder.GetUInt32(4, 4, 0); GC.KeepAlive(this); return result; }
        }

        public unsafe string InstallationId
        {
            get { string result = new String(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8))); GC.KeepAlive(this); return result; }
        }

        public unsafe string VpnInstallationId
        {
            get { string result = new String(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40))); GC.KeepAlive(this); return result; }
        }
    }

    // WiFiProtectionState: the state and its reason, 4 bytes each.
    public partial class WiFiProtectionState
    {
        public WifiProtectionState State
        {
            get { WifiProtectionState result = (WifiProtectionState)m_holder.GetUInt32(0, 4, 0); GC.KeepAlive(this); return result; }
        }

        public WifiProtectionStateReason Reason
        {
            get { WifiProtectionStateReason result = (WifiProtectionStateReason)m_holder.GetUInt32(4, 4, 0); GC.KeepAlive(this); return result; }
        }
    }
}
