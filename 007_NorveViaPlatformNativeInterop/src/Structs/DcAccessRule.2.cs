using System;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct DcAccessRule (prague_id: 554213599 /0x2108A0DF/), size = 56
    /// </summary>
    [NativeStructInfo(Size = 56, Id = 554213599)]
    public class DcAccessRule : PragueStruct
    {
        internal DcAccessRule(IStructHolder holder)
            : base(holder) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DcAccessRule"/> class.
        /// </summary>
        /// <param name="id">The id of the objects.</param>
        protected DcAccessRule(uint id)
            : base(id) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DcAccessRule"/> class.
        /// </summary>
        public DcAccessRule()
            : base(554213599) { }

        /// <summary>
        /// Gets or sets the DcRuleDeviceCategory
        /// </summary>
        /// <MetaSerialization FieldOffset="16" Index="3">
        /// <HtmlType RativeType="tDcRuleDeviceCategory">tDcRuleDeviceCategory</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 DcRuleDeviceCategory
        {
            get
            {
                // Category, type and action are consecutive UInt32 slots at 16, 20 and 24, stored
                // as raw values.
                var result = Holder.GetUInt32(16, 4, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 16, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the DcRuleDeviceType
        /// </summary>
        /// <MetaSerialization FieldOffset="20" Index="4">
        /// <HtmlType RativeType="tDcRuleDeviceType">tDcRuleDeviceType</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 DcRuleDeviceType
        {
            get
            {
                var result = Holder.GetUInt32(20, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 20, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the DcRuleAction
        /// </summary>
        /// <MetaSerialization FieldOffset="24" Index="5">
        /// <HtmlType RativeType="tDcRuleAction">tDcRuleAction</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 DcRuleAction
        {
            get
            {
                var result = Holder.GetUInt32(24, 4, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 24, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets the DcRuleAttributes
        /// </summary>
        /// <MetaSerialization FieldOffset="32" Index="6">
        /// <ManagedType>IExtendedList&lt;DcAttributes&gt;</ManagedType>
        /// <HtmlType RativeType="cExtendedList&lt;tDeviceControlAttributes,prague_u32&gt;">IExtendedList&lt;tDcAttributes&gt;</HtmlType>
        /// </MetaSerialization>
        public virtual IExtendedList<DcAttributes> DcRuleAttributes
        {
            get
            {
                // Starts at 32, not 28, leaving a 4-byte gap after the action; the list view is
                // get-only.
                var result = Holder.GetDcAttributesList(32, 16, 3);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the DcRuleAudit
        /// </summary>
        /// <MetaSerialization FieldOffset="48" Index="7">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool DcRuleAudit
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Two 4-byte bools at 48 and 52 end exactly at the 56-byte size.
                var result = Holder.GetBool(48, 4, 4);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 48, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the DcAllowITunesAccess
        /// </summary>
        /// <MetaSerialization FieldOffset="52" Index="8">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool DcAllowITunesAccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = Holder.GetBool(52, 4, 5);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 52, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
