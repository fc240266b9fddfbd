// The enum members of the generated VpnClient wrappers (KsdeGenerated.cs) that their Equals compares and no
// file declared: each reads and writes its layout field as the wrappers' flag properties do.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    public unsafe partial class VpnConnectionEvent
    {
        public ConnectionEventCode EventCode
        {
            get
            {
                ConnectionEventCode result;
                try
                {
                    result = (ConnectionEventCode)v()->m_EventCode;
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
                    v()->m_EventCode = (uint)value;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }
    }

    public unsafe partial class VpnKnownProblemsRequestParams
    {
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

        public LicenseMode LicenseMode
        {
            get
            {
                LicenseMode result;
                try
                {
                    result = (LicenseMode)v()->m_LicenseMode;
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
                    v()->m_LicenseMode = (uint)value;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }
    }

    public unsafe partial class ReconnectAttemptInformation
    {
        public ReconnectAttemptReason ReconnectAttemptReason
        {
            get
            {
                ReconnectAttemptReason result;
                try
                {
                    result = (ReconnectAttemptReason)v()->m_ReconnectAttemptReason;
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
                    v()->m_ReconnectAttemptReason = (uint)value;
                }
                finally
                {
                    GC.KeepAlive(this);
                    GC.KeepAlive(this);
                }
            }
        }
    }
}
