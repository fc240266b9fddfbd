using System;
using System.Runtime.InteropServices;
using ConnectionStateReason = NorveVia.Platform.NativeInterop.Eka.VpnClient.ConnectionStateReason;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// Why the VPN connection was closed: a four-byte reason at offset 32, between the location
    /// text (offset 0) and IsTryingToReconnect (offset 36).
    /// </summary>
    public partial class VpnConnectionClosedEventData
    {
        public unsafe ConnectionStateReason Reason
        {
            get
            {
                var tmp_value = *(ConnectionStateReason*)((byte*)this.m_holder.GetValue() + 32);
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
            set
            {
                *(ConnectionStateReason*)((byte*)this.m_holder.GetValue() + 32) = value;
                // keep owner alive
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Why the VPN connection could not be established: the four-byte reason at offset 0, before
    /// the location text (offset 4).
    /// </summary>
    public partial class CannotEstablishVpnConnectionEventData
    {
        public unsafe ConnectionStateReason Reason
        {
            get
            {
                var tmp_value = *(ConnectionStateReason*)this.m_holder.GetValue();
                // keep owner alive
                GC.KeepAlive(this);
                return tmp_value;
            }
            set
            {
                *(ConnectionStateReason*)this.m_holder.GetValue() = value;
                // keep owner alive
                GC.KeepAlive(this);
            }
        }
    }
}
