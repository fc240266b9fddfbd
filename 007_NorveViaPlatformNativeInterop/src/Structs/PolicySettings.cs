/*
 * Wraps a native 48-byte struct with type id 0x600 that holds two binary blobs, read and written
 * through Helper at offsets 0x10 and 0x20. TaskSettings builds on this layout and adds its own
 * fields from 0x30, so these offsets must stay fixed for the subclass fields to line up.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;


namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// managed wrapper for pr_policy_settings_t
    /// </summary>
    [NativeStructInfo(Id = 0x600, Size = 48)]
    public class PolicySettings : PragueStruct
    {
        /// <summary>
        /// Wraps an existing holder; the protected constructor below lets subclasses pass their own
        /// id.
        /// </summary>
        internal PolicySettings(IStructHolder holder)
            : base(holder)
        {
        }

        protected PolicySettings(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// Creates a new struct with id 0x600, matching NativeStructInfo.
        /// </summary>
        public PolicySettings()
            : base((uint)0x600)
        {
        }

        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(cbLockedFields, uint8_t* pLockedFields)
        /// </summary>
        public virtual byte[] LockedFields
        {
            get
            {
                // Each blob field takes 16 bytes of the layout, since the next field starts at
                // 0x20.
                byte[] v = Helper.__ReadAttribute__<byte[]>(this.Holder, 0x10, PragueAttrType.PRAT_BINARYDATA);
                System.GC.KeepAlive(this);
                return v;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 0x10, PragueAttrType.PRAT_BINARYDATA);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(cbMandatoriedFields, uint8_t* pMandatoriedFields)
        /// </summary>
        public virtual byte[] MandatoriedFields
        {
            get
            {
                byte[] result = Helper.__ReadAttribute__<byte[]>(this.Holder, 0x20, PragueAttrType.PRAT_BINARYDATA);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 0x20, PragueAttrType.PRAT_BINARYDATA);
                System.GC.KeepAlive(this);
            }
        }
    }
}
