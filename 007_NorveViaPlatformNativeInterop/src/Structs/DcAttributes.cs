using System;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct DcAttributes (prague_id: 2964670034 /0xB0B54652/), size = 56
    /// </summary>
    [NativeStructInfo(Size = 56, Id = 2964670034)]
    public class DcAttributes : PragueStruct
    {
        internal DcAttributes(IStructHolder holder)
            : base(holder) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DcAttributes"/> class.
        /// </summary>
        /// <param name="id">The id of the objects.</param>
        protected DcAttributes(uint id)
            : base(id) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DcAttributes"/> class.
        /// </summary>
        public DcAttributes()
            : base(2964670034) { }

        /// <summary>
        /// Gets the DcPrincipals
        /// </summary>
        /// <MetaSerialization FieldOffset="16" Index="3">
        /// <HtmlType RativeType="cExtendedList&lt;tDeviceControlPrincipal,prague_u32&gt;">IExtendedList&lt;tDcPrincipal&gt;</HtmlType>
        /// <ManagedType>IExtendedList&lt;DcPrincipal&gt;</ManagedType>
        /// </MetaSerialization>
        public virtual IExtendedList<DcPrincipal> DcPrincipals
        {
            get
            {
                // Get-only live list of principals in the 16-byte slot at 16; entries are edited
                // in place.
                var result = Holder.GetDcPrincipalList(16, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Gets the DcAllowedOperations
        /// </summary>
        /// <MetaSerialization FieldOffset="32" Index="4">
        /// <ManagedType>IExtendedList&lt;DcAllowedOperations&gt;</ManagedType>
        /// <HtmlType RativeType="cExtendedList&lt;tDeviceControlOperations,prague_u32&gt;">IExtendedList&lt;tDcAllowedOperations&gt;</HtmlType>
        /// </MetaSerialization>
        public virtual IExtendedList<DcAllowedOperations> DcAllowedOperations
        {
            get
            {
                // Second list slot at 32; 32 + 16 = 48, where the priority starts.
                var result = Holder.GetDcAllowedOperationsList(32, 16, 1);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the DcRulePriority
        /// </summary>
        /// <MetaSerialization FieldOffset="48" Index="5">
        /// <HtmlType RativeType="tDcRulePriority">uint32_t</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 DcRulePriority
        {
            get
            {
                // Raw tDcRulePriority value; 48 + 4 = 52 within the 56-byte size.
                var result = Holder.GetUInt32(48, 4, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 48, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
