using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;

// Fields that the Equals of these records compares and that their generated pieces did not hold.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    public partial class NetworkWeakSettingsData
    {
        /// <summary>
        /// The flaw found in the network: the 4 bytes at offset 72, after the 8-byte timestamp at 64
        /// and before TotalUnignored at 76.
        /// </summary>
        public unsafe SecurityFlaw SecurityFlaw
        {
            get
            {
                SecurityFlaw nativeValue = (SecurityFlaw) (*(UInt32 *) (((byte *) m_holder.GetValue()) + 72)); GC.KeepAlive(this); return nativeValue;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class AskNetworkWeakSettingsRequest
    {
        /// <summary>
        /// The medium of the network the request is about: the 4 bytes at offset 0, before Ssid at 4.
        /// </summary>
        public unsafe ConnectionMedia Media
        {
            get
            {
                ConnectionMedia nativeValue = (ConnectionMedia) (*(UInt32 *) m_holder.GetValue()); GC.KeepAlive(this); return nativeValue;
            }
        }
    }
}
