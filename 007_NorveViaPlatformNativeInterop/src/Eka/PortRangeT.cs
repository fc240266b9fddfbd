/*
 * Wraps a native port range struct. Start reads and writes a 16-bit value directly at the struct's
 * address. Equals treats two ranges as equal only when both Start and End match.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Initializers;
using NorveVia.Platform.NativeInterop.Eka.Utils.TypeConverters;

// Never edit this file. This file was generated automatically.
#nullable enable
#pragma warning disable CA1031
#pragma warning disable CS1591

namespace NorveVia.Platform.NativeInterop.Eka
{
    [NativeStructInfo(Id = 1129050817)]
    public partial class PortRangeT : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the attribute's id; the protected overloads accept an id
        /// from a subclass.
        /// </summary>
        internal PortRangeT(IStructHolder holder) : base(holder, 1129050817)
        {
        }

        internal unsafe PortRangeT(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1129050817)
        {
        }

        protected unsafe PortRangeT(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PortRangeT(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the same address as the native port_range_t layout; no data is copied.
        /// </summary>
        internal unsafe NativeLayouts.port_range_t* ToPortRangeNativePointer()
        {
            return (NativeLayouts.port_range_t*)GetNativeValue();
        }

        /// <summary>
        /// ushort spans 0 to 65535, the full range of a 16-bit port. The setter performs no further
        /// range check.
        /// </summary>
        public unsafe ushort Start {
            get {
                // Reads two bytes at the address GetNativeValue returns; the KeepAlive call that
                // follows holds the wrapper until the read is done.
                var result = *(ushort*)GetNativeValue();
                System.GC.KeepAlive(this);
                return result;
            }
            set {
                *(ushort*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as PortRangeT;
            if (other == null)
            {
                return false;
            }

            // Example: the ranges 80–80 and 80–443 share a Start of 80 but differ in End, so the
            // result is false.
            var result = Start == other.Start && End == other.End;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
