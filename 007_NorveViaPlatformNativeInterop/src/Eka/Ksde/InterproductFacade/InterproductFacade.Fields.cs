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
}
