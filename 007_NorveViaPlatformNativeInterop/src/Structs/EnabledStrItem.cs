/*
 * Wraps a native 40-byte struct with type id 0x300, exposing a flag and a name. Each property
 * reads or writes through Helper at a fixed byte offset in the holder, 0x10 for the one-byte bool
 * and 0x18 for the UTF-8 string, and then calls GC.KeepAlive so the wrapper outlives the native
 * access.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// managed wrapper for pr_enabled_str_item_t
    /// </summary>
    [NativeStructInfo(Id = 0x300, Size = 40)]
    public class EnabledStrItem : PragueStruct
    {
        /// <summary>
        /// Wraps an existing holder instead of creating new storage.
        /// </summary>
        internal EnabledStrItem(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Lets subclasses pass their own type id to the base.
        /// </summary>
        protected EnabledStrItem(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// Creates a new struct; the id must equal the NativeStructInfo Id above.
        /// </summary>
        public EnabledStrItem()
            : base((uint)0x300)
        {
        }

        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(bEnabled, bool bEnabled)
        /// </summary>
        public virtual bool Enabled
        {
            // Marshalled as one byte, matching the PRAT_U8_BOOL storage.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = Helper.__ReadAttribute__<bool>(Holder, 0x10, PragueAttrType.PRAT_U8_BOOL);
                System.GC.KeepAlive(this);
                return result;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Helper.__WriteAttribute__(value, Holder, 0x10, PragueAttrType.PRAT_U8_BOOL);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// managed wrapper for PR_ATTRIBUTE(pszName, tDWORD cchName, tDWORD* pcchName, tCHAR* pszName)
        /// </summary>
        public virtual string Name
        {
            get
            {
                string v = Helper.__ReadAttribute__<string>(this.Holder, 0x18, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
                return v;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 0x18, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
            }
        }
    }
}
