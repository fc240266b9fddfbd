using System;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
    // The two fields that Equals compares between Bssid (8 bytes at 32) and WpsEnabled (at 48):
    // 4 bytes each at 40 and 44.
    public partial class WifiNetwork
    {
        public unsafe WifiAuthentication Auth
        {
            get
            {
                WifiAuthentication result = (WifiAuthentication) (*(UInt32 *) ((byte *) m_holder.GetValue() + 40)); GC.KeepAlive(this); return result;
            }
            set
            {
                *(UInt32 *) ((byte *) m_holder.GetValue() + 40) = (UInt32) value; GC.KeepAlive(this);
            }
        }

        public unsafe WifiCipher Cipher
        {
            get
            {
                WifiCipher result = (WifiCipher) (*(UInt32 *) ((byte *) m_holder.GetValue() + 44)); GC.KeepAlive(this); return result;
            }
            set
            {
                *(UInt32 *) ((byte *) m_holder.GetValue() + 44) = (UInt32) value; GC.KeepAlive(this);
            }
        }
    }
}
