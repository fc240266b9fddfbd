using System;

// The choice fields that the VPN connection proposals' Equals compares and 055's alert view models set
// (the user's VpnAction, the insecure network's SecurityWeakness), read and written through the layout
// structs like the records' other fields.
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class ProposalFreeVpnConnectionRequest
    {
        public unsafe VpnAction Action
        {
            get
            {
                VpnAction result = (VpnAction)((ksde.ProposalFreeVpnConnectionRequest*)m_holder.GetValue())->@Action;
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                ((ksde.ProposalFreeVpnConnectionRequest*)m_holder.GetValue())->@Action = (uint)value;
                GC.KeepAlive(this);
            }
        }
    }

    public partial class ProposalInsecureWifiVpnConnectionRequest
    {
        public unsafe VpnAction Action
        {
            get
            {
                VpnAction result = (VpnAction)((ksde.ProposalInsecureWifiVpnConnectionRequest*)m_holder.GetValue())->@Action;
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                ((ksde.ProposalInsecureWifiVpnConnectionRequest*)m_holder.GetValue())->@Action = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe SecurityWeakness SecurityWeakness
        {
            get
            {
                SecurityWeakness result = (SecurityWeakness)((ksde.ProposalInsecureWifiVpnConnectionRequest*)m_holder.GetValue())->@SecurityWeakness;
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
