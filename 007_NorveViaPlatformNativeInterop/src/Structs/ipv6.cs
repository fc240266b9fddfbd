/*
 * Wraps a native 56-byte struct with type id 0xA100 holding an IPv6 address and its zone. The
 * address is split into two 64-bit halves, with Lo stored at offset 16 before Hi at 24, followed
 * by a numeric zone at 32 and a zone string at 40. Every property reads or writes through Helper
 * at its offset and then calls GC.KeepAlive so the wrapper lives until the native access ends. IP
 * keeps one of these as a nested object and assigns into it through op_Assign.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;


namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// managed wrapper for pr_ipv6_t
    /// </summary>
    [NativeStructInfo(Id = 0xA100, Size = 56)]
    public class IPv6 : PragueStruct
    {
        /// <summary>
        /// Wraps an existing holder instead of allocating a new struct.
        /// </summary>
        internal IPv6(IStructHolder holder)
            : base(holder)
        {
        }

        protected IPv6(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// Creates a new struct; 0xA100 must equal the NativeStructInfo Id.
        /// </summary>
        public IPv6()
            : base((uint)0xA100)
        {
        }

        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(Hi, uint64_t Hi)
        /// </summary>
        public virtual ulong Hi
        {
            get
            {
                // Hi sits at 24, after Lo at 16, so a full address needs both properties.
                ulong result = Helper.__ReadAttribute__<ulong>(this.Holder, 24, PragueAttrType.PRAT_UINT64);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 24, PragueAttrType.PRAT_UINT64);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(Lo, uint64_t Lo)
        /// </summary>
        public virtual ulong Lo
        {
            get
            {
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
        /// managed wrapper for PR_ATTRIBUTE(Zone, uint32_t Zone)
        /// </summary>
        public virtual uint Zone
        {
            get
            {
                // Zone takes 4 bytes at 32; the string follows at 40, and the bytes between are
                // not exposed by any property here.
                uint result = Helper.__ReadAttribute__<uint>(this.Holder, 32, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 32, PragueAttrType.PRAT_UINT32);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(ZoneStr, tDWORD cchZoneStr, tDWORD* pcchZoneStr, tCHAR* ZoneStr)
        /// </summary>
        public virtual string ZoneStr
        {
            get
            {
                string result = Helper.__ReadAttribute__<string>(this.Holder, 40, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 40, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
            }
        }
    }
}
