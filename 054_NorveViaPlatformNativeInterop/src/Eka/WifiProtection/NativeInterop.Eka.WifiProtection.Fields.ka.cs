// The fields of the Wi-Fi protection event and the VPN connection settings that the Equals of
// NativeInterop.Eka.WifiProtection.cs and their callers (the balloons, the VPN settings pages) read
// and set, declared "in another part of this partial class" as that file says. The layout is
// inferred from the callers: the offsets that file gives are kept, and each missing field takes the
// next free 4 bytes (ConnectToNetworkEvent: Reason 0 and SecurityType 4 before the flaw at 8;
// ConnectionSettings: Reason, ConnectCondition and ReconnectCondition after the optional Profile at
// 68; DisconnectionSettings: ActionReason at 0 before the optional reason at 4). The real offsets are
// not known.
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
    public partial class ConnectToNetworkEvent
    {
        public unsafe NetworkInsecureReason Reason
        {
            get
            {
                NetworkInsecureReason result = (NetworkInsecureReason)(*(uint*)m_holder.GetValue());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)m_holder.GetValue() = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe SecuringType SecurityType
        {
            get
            {
                SecuringType result = (SecuringType)(*(uint*)((nint)m_holder.GetValue() + 4L));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)((nint)m_holder.GetValue() + 4L) = (uint)value;
                GC.KeepAlive(this);
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class ConnectionSettings
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public ConnectionSettings()
            : this(NativePragueStruct.Create(2730948091u))
        {
        }

        public unsafe ActionReason Reason
        {
            get
            {
                ActionReason result = (ActionReason)(*(uint*)((nint)m_holder.GetValue() + 104L));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)((nint)m_holder.GetValue() + 104L) = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe ConnectCondition ConnectCondition
        {
            get
            {
                ConnectCondition result = (ConnectCondition)(*(uint*)((nint)m_holder.GetValue() + 108L));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)((nint)m_holder.GetValue() + 108L) = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe ReconnectCondition ReconnectCondition
        {
            get
            {
                ReconnectCondition result = (ReconnectCondition)(*(uint*)((nint)m_holder.GetValue() + 112L));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)((nint)m_holder.GetValue() + 112L) = (uint)value;
                GC.KeepAlive(this);
            }
        }
    }

    public partial class DisconnectionSettings
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public DisconnectionSettings()
            : this(NativePragueStruct.Create(3575103100u))
        {
        }

        public unsafe ActionReason ActionReason
        {
            get
            {
                ActionReason result = (ActionReason)(*(uint*)m_holder.GetValue());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)m_holder.GetValue() = (uint)value;
                GC.KeepAlive(this);
            }
        }
    }
}
