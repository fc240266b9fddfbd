using System;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct DcAllowedOperations (prague_id: 2901166354 /0xACEC4912/), size = 32
    /// </summary>
    [NativeStructInfo(Size = 32, Id = 2901166354)]
    public class DcAllowedOperations : PragueStruct
    {
        internal DcAllowedOperations(IStructHolder holder)
            : base(holder) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DcAllowedOperations"/> class.
        /// </summary>
        /// <param name="id">The id of the objects.</param>
        protected DcAllowedOperations(uint id)
            : base(id) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DcAllowedOperations"/> class.
        /// </summary>
        public DcAllowedOperations()
            : base(2901166354) { }

        /// <summary>
        /// Gets or sets the DcOperations
        /// </summary>
        /// <MetaSerialization FieldOffset="16" Index="3">
        /// <HtmlType RativeType="cDeviceControlFlags">cDeviceControlFlags</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 DcOperations
        {
            get
            {
                // cDeviceControlFlags held as a UInt32 bit set; the bits are combined by the
                // caller.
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
        /// Gets or sets the DcAllowAdbAccess
        /// </summary>
        /// <MetaSerialization FieldOffset="20" Index="4">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool DcAllowAdbAccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A 4-byte native bool at 20 between the flags and the interval id.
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
        /// Gets or sets the DcTimeIntervalId
        /// </summary>
        /// <MetaSerialization FieldOffset="24" Index="5">
        /// <HtmlType RativeType="prague_u32">uint32_t</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 DcTimeIntervalId
        {
            get
            {
                // Id of the time interval; per its name it applies when DcEnableInterval is set,
                // but this class doesn't enforce that.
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
        /// Gets or sets the DcEnableInterval
        /// </summary>
        /// <MetaSerialization FieldOffset="28" Index="6">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool DcEnableInterval
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Last slot: 28 + 4 = 32, the full struct size.
                var result = Holder.GetBool(28, 4, 3);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 28, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
