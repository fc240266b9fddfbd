using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // Records of the VPN client's settings (V2/VpnClientSettings.cs, VpnClient.cs). The ids are those
    // that ContructFactory builds them for. Only what the interop's own callers touch is here; the
    // native layouts give no offsets, so the layout is inferred: the Wi-Fi settings' Enable flag
    // is its first byte; its insecure-networks rules start at 20 (the native copy of the record, 054's
    // Module1.CopyConstruct, copies them from there).

    /// <summary>
    /// The settings that the VPN client applies to every Wi-Fi network.
    /// </summary>
    [NativeStructInfo(Id = 1199544512U)]
    public class WiFiNetworkGeneralSettings : EkaStruct, IUnknownStruct
    {
        internal WiFiNetworkGeneralSettings(IStructHolder holder)
            : base(holder, 1199544512U)
        {
        }

        internal unsafe WiFiNetworkGeneralSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1199544512U)
        {
        }

        public bool Enable
        {
            get { bool result = m_holder.GetBool(0, 1, 0); GC.KeepAlive(this); return result; }
            set { m_holder.SetBool(value, 0, 1); GC.KeepAlive(this); }
        }

        public unsafe InsecureNetworksRules InsecureNetworksRules
        {
            get { InsecureNetworksRules result = new InsecureNetworksRules(m_holder, (byte*)GetNativeValue() + 20); GC.KeepAlive(this); return result; }
        }
    }

    /// <summary>
    /// What the VPN client does on an insecure Wi-Fi network, and which weaknesses make a network
    /// insecure. The layout is inferred: the adaptive action record (40 bytes, AdaptiveAction.Fields.cs)
    /// first, then the native vector of weaknesses.
    /// </summary>
    [NativeStructInfo(Id = 2182617641U)]
    public class InsecureNetworksRules : EkaStruct, IUnknownStruct
    {
        internal InsecureNetworksRules(IStructHolder holder)
            : base(holder, 2182617641U)
        {
        }

        internal unsafe InsecureNetworksRules(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2182617641U)
        {
        }

        public unsafe AdaptiveAction Action
        {
            get { AdaptiveAction result = new AdaptiveAction(m_holder, (byte*)GetNativeValue() + 0); GC.KeepAlive(this); return result; }
        }

        public unsafe System.Collections.Generic.IList<SecurityWeakness> InsecureAttributes
        {
            get
            {
                System.Collections.Generic.IList<SecurityWeakness> result = new SecurityWeaknessVector(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 40));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    /// <summary>
    /// Which applications' traffic goes past the VPN tunnel (the value of the optional split
    /// tunneling settings of the VPN client).
    /// </summary>
    [NativeStructInfo(Id = 1595361531U)]
    public partial class SplitTunnelingSettings : EkaStruct, IUnknownStruct
    {
        internal SplitTunnelingSettings(IStructHolder holder)
            : base(holder, 1595361531U)
        {
        }

        internal unsafe SplitTunnelingSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1595361531U)
        {
        }
    }
}
