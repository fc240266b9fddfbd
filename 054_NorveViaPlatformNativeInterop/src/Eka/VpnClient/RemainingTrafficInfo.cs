using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    /// <summary>
    /// The VPN client's remaining traffic record that ITrafficProvider and ITrafficEvents hand over: a limit, a
    /// remaining amount and the time the remaining amount is reset, read by 055's TrafficStateService.
    /// Written from its callers, with the field layout of its interproduct-facade namesake (limit 0, remaining 8,
    /// reset time 16: inferred); its id is the CRC-32 of the dotted native name (inferred).
    /// </summary>
    [NativeStructInfo(Id = 2910269221u)]
    public class RemainingTrafficInfo : EkaStruct, IUnknownStruct
    {
        internal RemainingTrafficInfo(IStructHolder holder) : base(holder, 2910269221u)
        {
        }

        internal unsafe RemainingTrafficInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2910269221u)
        {
        }

        protected unsafe RemainingTrafficInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected RemainingTrafficInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public ulong TrafficLimitBytes
        {
            get { ulong result = m_holder.Read<ulong>(0, 8); GC.KeepAlive(this); return result; }
        }

        public ulong TrafficRemainBytes
        {
            get { ulong result = m_holder.Read<ulong>(8, 8); GC.KeepAlive(this); return result; }
        }

        public DateTime TrafficRemainBytesResetTime
        {
            get { DateTime result = Module1.FromUnixSeconds(m_holder.Read<ulong>(16, 8)); GC.KeepAlive(this); return result; }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj is not RemainingTrafficInfo other)
            {
                return false;
            }
            bool result = TrafficLimitBytes == other.TrafficLimitBytes
                && TrafficRemainBytes == other.TrafficRemainBytes
                && TrafficRemainBytesResetTime == other.TrafficRemainBytesResetTime;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

    }
}
