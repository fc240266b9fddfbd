using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// The VPN settings of one Wi-Fi network, as 055's settings statistics compare them (by SSID).
    /// Id from the interop's factory table (ContructFactory.cs). Inferred layout (no native layout is
    /// here): the network SSID text at 0; only the field the built callers read is written.
    /// </summary>
    [NativeStructInfo(Id = 3667329458u)]
    public class WifiNetworkSettings : EkaStruct, IUnknownStruct
    {
        internal WifiNetworkSettings(IStructHolder holder) : base(holder, 3667329458u)
        {
        }

        internal unsafe WifiNetworkSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3667329458u)
        {
        }

        public unsafe String NetworkSsid
        {
            get
            {
                String nativeValue = new String(Module1.jar((eka.types.ce *) m_holder.GetValue())); GC.KeepAlive(this); return nativeValue;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as WifiNetworkSettings;
            var result = other != null && NetworkSsid == other.NetworkSsid;
            GC.KeepAlive(this); GC.KeepAlive(obj); return result;
        }
    }
}
