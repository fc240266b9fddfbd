using System;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct WebSiteControlCommonSettings (prague_id: 263040512 /0xFADAE00/), size = 32
    /// </summary>
    [NativeStructInfo(Size = 32, Id = 263040512)]
    public class WebSiteControlCommonSettings : PragueStruct
    {
        /// <summary>
        /// Wraps existing native memory; the public constructor creates a fresh block that carries
        /// this struct's id.
        /// </summary>
        internal WebSiteControlCommonSettings(IStructHolder holder)
            : base(holder) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="WebSiteControlCommonSettings"/> class.
        /// </summary>
        /// <param name="id">The id of the objects.</param>
        protected WebSiteControlCommonSettings(uint id)
            : base(id) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="WebSiteControlCommonSettings"/> class.
        /// </summary>
        public WebSiteControlCommonSettings()
            : base(263040512) { }

        /// <summary>
        /// Gets or sets the EnableCategorizationByLocalDatabase
        /// </summary>
        /// <MetaSerialization FieldOffset="16" Index="3">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool EnableCategorizationByLocalDatabase
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The three flags sit in consecutive 4-byte slots at 16, 20 and 24, and 24 + 4 =
                // 28 stays inside the 32-byte size.
                var result = Holder.GetBool(16, 4, 0);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 16, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the EnableCategorizationByCloud
        /// </summary>
        /// <MetaSerialization FieldOffset="20" Index="4">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool EnableCategorizationByCloud
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Ordinal 1 is the second field this class declares; keep ordinals in field order
                // when adding members.
                var result = Holder.GetBool(20, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 20, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the EnableTemporaryWhiteList
        /// </summary>
        /// <MetaSerialization FieldOffset="24" Index="5">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool EnableTemporaryWhiteList
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = Holder.GetBool(24, 4, 2);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes the same slot the getter reads; changing the offset in only one of them
                // would split reads from writes.
                Holder.SetBool(value, 24, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
