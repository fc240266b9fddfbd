using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// <para>Defines IP address in CIDR format</para>
    /// <para>Map type: object</para>
    /// <para>Managed wrapper for pr_ip_mask_t</para>
    /// </summary>
    [NativeStructInfo(Id = 0xA200, Size = 88)]
    public class IpMask: IP
    {
        /// <summary>
        /// Wraps an existing native holder for reads of nested IpMask objects.
        /// </summary>
        internal IpMask(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// The id 0xA200 must match NativeStructInfo.
        /// </summary>
        public IpMask()
            : base((uint)0xA200)
        {
        }

        /// <summary>
        /// <para>IP address mask. If ver==4 max value=32 else max value=128</para>
        /// <para>Map type: UINT8</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(mask, uint8_t mask)</para>
        /// </summary>
        public virtual byte Mask
        {
            get
            {
                // The mask is 0 to 32 for version 4 and 0 to 128 for version 6; this setter does
                // not enforce that range.
                byte result = Helper.__ReadAttribute__<byte>(Holder, 80, PragueAttrType.PRAT_UINT8);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, Holder, 80, PragueAttrType.PRAT_UINT8);
                System.GC.KeepAlive(this);
            }
        }
    }
}
