using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // Records of the VPN client's settings (V2/VpnClientSettings.cs, VpnClient.cs). The ids are those
    // that ContructFactory builds them for. Only what the interop's own callers touch is here; the
    // native layouts give no offsets, so the layout is inferred: the Wi-Fi settings' Enable flag
    // is its first byte.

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
