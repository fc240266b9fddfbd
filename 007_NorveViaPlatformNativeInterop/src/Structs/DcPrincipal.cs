using System;
using System.Text;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct DcPrincipal (prague_id: 1006680031 /0x3C00B7DF/), size = 64
    /// </summary>
    [NativeStructInfo(Size = 64, Id = 1006680031)]
    public class DcPrincipal : PragueStruct
    {
        /// <summary>
        /// Wraps existing native memory; the public constructor creates a new DcPrincipal block.
        /// </summary>
        internal DcPrincipal(IStructHolder holder)
            : base(holder) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DcPrincipal"/> class.
        /// </summary>
        /// <param name="id">The id of the objects.</param>
        protected DcPrincipal(uint id)
            : base(id) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DcPrincipal"/> class.
        /// </summary>
        public DcPrincipal()
            : base(1006680031) { }

        /// <summary>
        /// Gets or sets the DcPrincipalSID
        /// </summary>
        /// <MetaSerialization FieldOffset="16" Index="3">
        /// <HtmlType RativeType="prague_string">string</HtmlType>
        /// <ManagedType>string</ManagedType>
        /// </MetaSerialization>
        public virtual string DcPrincipalSID
        {
            get
            {
                // SID and login are both 16-byte string slots, at 16 and at 40.
                var result = Holder.GetString(16, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetString(value, 16, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the DcPrincipalType
        /// </summary>
        /// <MetaSerialization FieldOffset="32" Index="4">
        /// <HtmlType RativeType="tDcPrincipalType">tDcPrincipalType</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 DcPrincipalType
        {
            get
            {
                // Raw tDcPrincipalType value; 4 bytes at 32, then 4 bytes of padding before the
                // login at 40.
                var result = Holder.GetUInt32(32, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 32, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the DcPrincipalLogin
        /// </summary>
        /// <MetaSerialization FieldOffset="40" Index="5">
        /// <HtmlType RativeType="prague_string">string</HtmlType>
        /// <ManagedType>string</ManagedType>
        /// </MetaSerialization>
        public virtual string DcPrincipalLogin
        {
            get
            {
                var result = Holder.GetString(40, 16, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetString(value, 40, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the DcPrincipalAccessRights
        /// </summary>
        /// <MetaSerialization FieldOffset="56" Index="6">
        /// <HtmlType RativeType="cDcAccessFlags">cDcAccessFlags</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 DcPrincipalAccessRights
        {
            get
            {
                // cDcAccessFlags stored as a plain UInt32 bit set; 56 + 4 = 60 within the 64-byte
                // size.
                var result = Holder.GetUInt32(56, 4, 3);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 56, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
