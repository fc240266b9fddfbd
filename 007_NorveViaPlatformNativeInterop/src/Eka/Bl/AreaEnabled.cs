/*
 * Wraps one native area-enabled struct so managed code can read and change it in place. Enabled
 * reads and writes a one-byte flag directly at the address GetNativeValue returns. Equals compares
 * instances by their field values, not by reference. After each native access, GC.KeepAlive(this)
 * keeps the wrapper reachable until that memory access has finished.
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

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 883356450)]
    public partial class AreaEnabled : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id to the value in the NativeStructInfo attribute. The
        /// protected pair below take the id as a parameter, so a subclass can pass its own id.
        /// </summary>
        internal AreaEnabled(IStructHolder holder) : base(holder, 883356450)
        {
        }

        internal unsafe AreaEnabled(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 883356450)
        {
        }

        protected unsafe AreaEnabled(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AreaEnabled(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the wrapped address as the native bl.AreaEnabled layout without copying, so
        /// writes through the returned pointer change the wrapped struct itself.
        /// </summary>
        internal unsafe bl.AreaEnabled* ToAreaNativePointer()
        {
            return (bl.AreaEnabled*)GetNativeValue();
        }

        public unsafe bool Enabled {
            // Declares a one-byte boolean, the same size as the value read through bool* below.
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                var result = *(bool*)GetNativeValue();
                System.GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                *(bool*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null returns false before any native memory is read.
            if (obj == null)
            {
                return false;
            }

            // The as cast accepts AreaEnabled and any subclass; any other type becomes null and
            // gives false.
            var other = obj as AreaEnabled;
            if (other == null)
            {
                return false;
            }

            // Both fields must match. Because && short-circuits, Name is not compared once Enabled
            // differs.
            var result = Enabled == other.Enabled && Name == other.Name;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
