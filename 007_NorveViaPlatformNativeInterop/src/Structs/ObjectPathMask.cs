using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// <para>Defines object path mask</para>
    /// <para>Map type: object</para>
    /// <para>Managed wrapper for pr_object_path_mask_t</para>
    /// </summary>
    [NativeStructInfo(Id = 0xF0700, Size = 40)]
    public class ObjectPathMask : PragueStruct
    {
        /// <summary>
        /// Wraps an existing holder from a parent attribute or list.
        /// </summary>
        internal ObjectPathMask(IStructHolder holder)
            : base(holder)
        {
        }

        protected ObjectPathMask(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// The id 0xF0700 must match NativeStructInfo.
        /// </summary>
        public ObjectPathMask()
            : base((uint)0xF0700)
        {
        }

        /// <summary>
        /// <para>Mask</para>
        /// <para>Map type: STR_UTF8</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(mask, tDWORD cchmask, tDWORD* pcchmask, tCHAR* mask)</para>
        /// </summary>
        public virtual string Mask
        {
            get
            {
                // A UTF-8 string read from offset 16; its buffer data takes up to offset 32.
                string result = Helper.__ReadAttribute__<string>(this.Holder, 16, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 16, PragueAttrType.PRAT_UTF8_STR);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// <para>Mask is recursive to all inners</para>
        /// <para>Map type: UINT32</para>
        /// <para>Managed wrapper for PR_ATTRIBUTE(recurse, bool recurse)</para>
        /// </summary>
        public virtual bool Recurse
        {
            // The existing summary says UINT32, but the field is read as a one-byte bool
            // (PRAT_U8_BOOL), and one-byte marshaling keeps the two sides in step.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = Helper.__ReadAttribute__<bool>(this.Holder, 32, PragueAttrType.PRAT_U8_BOOL);
                System.GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Helper.__WriteAttribute__(value, this.Holder, 32, PragueAttrType.PRAT_U8_BOOL);
                System.GC.KeepAlive(this);
            }
        }
    }
}
