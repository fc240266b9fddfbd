/*
 * Wraps a native ip_network_t struct, exposing its address as an ip_network_t pointer and defining
 * equality by type alone. This class is not partial, and its Equals reads no fields.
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
    /// <summary>
    /// This id is the same constant that the two internal constructors pass to the base.
    /// </summary>
    [NativeStructInfo(Id = 2664590640)]
    public class IpNetworkT : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The protected constructors below take an explicit id so that subclasses can reuse this
        /// base path.
        /// </summary>
        internal IpNetworkT(IStructHolder holder) : base(holder, 2664590640)
        {
        }

        internal unsafe IpNetworkT(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2664590640)
        {
        }

        protected unsafe IpNetworkT(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected IpNetworkT(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address from GetNativeValue cast to the native layout; nothing is copied.
        /// </summary>
        internal unsafe NativeLayouts.ip_network_t* ToIpNetworkNativePointer()
        {
            return (NativeLayouts.ip_network_t*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // After the null and type checks it returns true without reading native data, so any
            // two IpNetworkT instances, including subclasses, compare equal.
            if (obj is not IpNetworkT _)
            {
                return false;
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return true;
        }
    }
}
