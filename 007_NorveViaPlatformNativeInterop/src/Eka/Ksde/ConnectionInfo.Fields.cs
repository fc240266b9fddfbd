// The enum members of the generated Ksde ConnectionInfo wrappers (KsdeGenerated.cs) that their Equals compares and no
// file declared: each reads and writes its layout field as the wrappers' flag properties do. IsKlInfraLocation (read by
// 055's InfraConnectionBehavior) is a native flag byte like IsOptimalLocation; its offset is inferred.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public unsafe partial class ConnectionInfo
    {
        public VpnClient.ConnectionState State
        {
            get
            {
                VpnClient.ConnectionState result;
                try
                {
                    result = (VpnClient.ConnectionState)v()->m_State;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
            set
            {
                try
                {
                    v()->m_State = (uint)value;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        public VpnClient.ConnectionStateReason Reason
        {
            get
            {
                VpnClient.ConnectionStateReason result;
                try
                {
                    result = (VpnClient.ConnectionStateReason)v()->m_Reason;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
            set
            {
                try
                {
                    v()->m_Reason = (uint)value;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        public VpnProtocol VpnProtocol
        {
            get
            {
                VpnProtocol result;
                try
                {
                    result = (VpnProtocol)v()->m_VpnProtocol;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
            set
            {
                try
                {
                    v()->m_VpnProtocol = (uint)value;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        public ActionReason ActionReason
        {
            get
            {
                ActionReason result;
                try
                {
                    result = (ActionReason)v()->m_ActionReason;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
            set
            {
                try
                {
                    v()->m_ActionReason = (uint)value;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }

        public bool IsKlInfraLocation
        {
            get
            {
                bool result;
                try
                {
                    result = (v()->m_IsKlInfraLocation != 0);
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
                return result;
            }
        }
    }
}
