/*
 * Wraps a native Wi-Fi network record held by an IStructHolder and maps each property to a fixed
 * offset in that memory: the Ssid string at 0, an eight-byte Bssid at 32, and the WpsEnabled and
 * Connected flags in adjacent bytes at 48 and 49. Each accessor reads the base address from
 * m_holder.GetValue() again and touches only its own slot, so setters change the native record in
 * place. Equals compares wrappers by the values they read, not by address.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
    [NativeStructInfo(Id = 2015639165U)]
    public partial class WifiNetwork : EkaStruct, IUnknownStruct
    {
        internal WifiNetwork(IStructHolder holder) : base(holder, 2015639165U)
        {
        }

        internal unsafe WifiNetwork(IStructHolder owner, void* pointer) : base(owner, pointer, 2015639165U)
        {
        }

        protected unsafe WifiNetwork(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected WifiNetwork(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Gives the holder's address typed as the native record; no fields are copied.
        /// </summary>
        internal unsafe bl_test_facade.WifiNetwork* v()
        {
            return (bl_test_facade.WifiNetwork*)this.m_holder.GetValue();
        }

        public unsafe string Ssid
        {
            get
            {
                // Copies the text returned by Module1.jao into a new managed string, so the result
                // does not change when the native buffer does.
                string result = new string(Module1.jao((eka.types.cg*)this.m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ulong Bssid
        {
            get
            {
                // The eight bytes are read as long and cast to ulong, which keeps the bit pattern.
                // For example, a stored -1 comes back as 18446744073709551615, and the setter's
                // cast turns that value back into -1.
                long result = *(long*)((long)this.m_holder.GetValue() + 32L);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (ulong)result;
            }
            set
            {
                *(long*)((long)this.m_holder.GetValue() + 32L) = (long)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool WpsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Nonzero is true. WpsEnabled and Connected sit in neighbouring bytes, so each
                // setter writes exactly one byte and leaves the other flag as it was.
                bool result = *(byte*)((long)this.m_holder.GetValue() + 48L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((long)this.m_holder.GetValue() + 48L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Connected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Offset 49 is the byte right after WpsEnabled. Moving either offset would make
                // the two flags overlap or shift.
                bool result = *(byte*)((long)this.m_holder.GetValue() + 49L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((long)this.m_holder.GetValue() + 49L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            WifiNetwork wifiNetwork = obj as WifiNetwork;
            if (wifiNetwork == null)
            {
                return false;
            }
            bool result;
            // The six properties are compared with ==, strings ordinally. The && chain stops
            // reading native memory at the first mismatch and gives false.
            if (this.Ssid == wifiNetwork.Ssid && this.Bssid == wifiNetwork.Bssid && this.Auth == wifiNetwork.Auth && this.Cipher == wifiNetwork.Cipher && this.WpsEnabled == wifiNetwork.WpsEnabled && this.Connected == wifiNetwork.Connected)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until every native read in the comparison has
            // finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
