using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// <para>Defines MAC address</para>
    /// <para>Map type: object</para>
    /// <para>Managed wrapper for pr_mac_t</para>
    /// </summary>
    [NativeStructInfo(Id = 0xA300, Size = 32)]
    public class MAC : PragueStruct
    {
        /// <summary>
        /// Wraps an existing holder from a parent attribute.
        /// </summary>
        internal MAC(IStructHolder holder)
            : base(holder)
        {
        }

        protected MAC(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// The id 0xA300 must match NativeStructInfo.
        /// </summary>
        public MAC()
            : base((uint)0xA300)
        {
        }

        /// <summary>
        /// <para>MAC</para>
        /// <para>Map type: UINT64</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(addr, uint64_t addr)</para>
        /// </summary>
        public virtual ulong Addr
        {
            get
            {
                // The address is held in the low bits of a 64-bit value; Len gives how many of the
                // bits are used.
                ulong result = Helper.__ReadAttribute__<ulong>(this.Holder, 16, PragueAttrType.PRAT_UINT64);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 16, PragueAttrType.PRAT_UINT64);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para>MAC length. Always should be 48 for current moment</para>
        /// <para>Map type: UINT8</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(len, uint8_t len)</para>
        /// </summary>
        public virtual byte Len
        {
            get
            {
                // Len counts bits, so 48 means a 6-byte address. It is not validated here.
                byte result = Helper.__ReadAttribute__<byte>(this.Holder, 24, PragueAttrType.PRAT_UINT8);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 24, PragueAttrType.PRAT_UINT8);
                System.GC.KeepAlive(this);
            }
        }
    }
}
