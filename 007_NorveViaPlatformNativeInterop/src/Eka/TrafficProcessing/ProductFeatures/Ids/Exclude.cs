/*
 * Wraps a native IDS exclusion rule. IpProto exposes an optional protocol byte as a nullable byte.
 * Equals compares the protocol, the remote address, the local port list and the enable flag.
 */
using System;
using System.Linq;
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

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Ids
{
    [NativeStructInfo(Id = 2721691451)]
    public partial class Exclude : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the attribute's id; the protected overloads let a
        /// subclass pass another.
        /// </summary>
        internal Exclude(IStructHolder holder) : base(holder, 2721691451)
        {
        }

        internal unsafe Exclude(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2721691451)
        {
        }

        protected unsafe Exclude(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Exclude(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the wrapped address typed as the native Exclude layout, without a copy.
        /// </summary>
        internal unsafe traffic_processing.product_features.ids.Exclude* ToExcludeNativePointer()
        {
            return (traffic_processing.product_features.ids.Exclude*)GetNativeValue();
        }

        /// <summary>
        /// Null when the native optional holds no value. The property has no setter.
        /// </summary>
        public unsafe byte? IpProto {
            get {
                // ReadOptionalByte converts the native OptionalByte at this struct's address;
                // KeepAlive follows the read.
                var ret = GetNativeValue(); var result = Module1.ReadOptionalByte((NativeLayouts.OptionalByte*)ret); System.GC.KeepAlive(this); return result;
            }
            
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as Exclude;
            if (other == null)
            {
                return false;
            }

            // Nullable Equals returns true for two nulls and false for null against a value, and
            // compares the bytes when both are set. For example, 6 against 6 is true and 6 against
            // 17 is false. LocalPorts is compared in order with SequenceEqual.
            var result = IpProto.Equals((byte?)other.IpProto) && RemoteAddress.Equals(other.RemoteAddress) && LocalPorts.SequenceEqual(other.LocalPorts) && EnableExclude == other.EnableExclude;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
