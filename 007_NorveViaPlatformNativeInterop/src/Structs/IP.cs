using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// <para>Defines common IP settings</para>
    /// <para>Map type: object</para>
    /// <para>Managed wrapper for pr_ip_t</para>
    /// </summary>
    [NativeStructInfo(Id = 0xA000, Size = 80)]
    public class IP: PragueStruct
    {
        /// <summary>
        /// Wraps an existing native holder for reads of nested IP objects.
        /// </summary>
        internal IP(IStructHolder holder)
            : base(holder)
        {
        }

        protected IP(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// The id 0xA000 must match NativeStructInfo.
        /// </summary>
        public IP()
            : base((uint)0xA000)
        {
        }

        /// <summary>
        /// <para>IP version</para>
        /// <para>Map type: UINT8</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(ver, uint8_t ver)</para>
        /// </summary>
        public virtual byte Version
        {
            get
            {
                // The version tells which of V4 or V6 is meaningful; the other field is still
                // stored.
                byte result = Helper.__ReadAttribute__<byte>(this.Holder, 16, PragueAttrType.PRAT_UINT8);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 16, PragueAttrType.PRAT_UINT8);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para>IP version 4 address, if ver==4</para>
        /// <para>Map type: UINT32</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(v4, uint32_t v4)</para>
        /// </summary>
        public virtual uint V4
        {
            get
            {
                // The uint is the raw stored value; this code does not convert its byte order.
                uint result = Helper.__ReadAttribute__<uint>(this.Holder, 20, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 20, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para>IP version 6 address, if ver==6</para>
        /// <para>Map type: object</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(v6, pr_ipv6_t* v6)</para>
        /// </summary>
        public virtual IPv6 V6
        {
            get
            {
                // Read as an embedded object at offset 24, so the result is a view into this
                // struct rather than a separate copy.
                IPv6 result = Helper.__ReadAttribute__<IPv6>(this.Holder, 24, PragueAttrType.PRAT_OBJECT);
                System.GC.KeepAlive(this);

                return result;
            }
            set
            {
                // Copies the value into the existing embedded IPv6 through the getter instead of
                // replacing the reference; if the value is null, the outcome depends on op_Assign.
                V6.op_Assign(value);
                System.GC.KeepAlive(this);
            }
        }
    }
}
