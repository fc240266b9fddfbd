/*
 * Wraps a native address-info record, exposes its timestamp as a DateTime and compares records
 * field by field. Timestamp reads the raw datetime_t from the start of the native struct, and
 * Equals combines it with the Ip, Mac and Trusted values.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2817272816u)]
    public partial class AddressInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Read-only: the raw value sits at offset zero of the native struct and is passed through
        /// Module1.FromUnixSeconds on every read.
        /// </summary>
        public DateTime Timestamp
        {
            get
            {
                datetime_t value;
                unsafe
                {
                    product.subsystem.reporting.AddressInfo *ptr = (product.subsystem.reporting.AddressInfo *)(void*)this.GetNativeValue();
                    value = *(datetime_t *)ptr;
                }
                DateTime result = Module1.FromUnixSeconds(value);
                // Holds this wrapper reachable past the pointer read above, so it cannot be
                // collected while its native memory is still being read.
                GC.KeepAlive(this);
                return result;
            }
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            AddressInfo s = obj as AddressInfo;
            if (s == null)
            {
                return false;
            }
            bool result;
            // DateTime == compares ticks only, so Kind is ignored; Ip and Mac use their own
            // Equals. && stops at the first mismatch, so later fields are not read.
            if (this.Timestamp == s.Timestamp && this.Ip.Equals(s.Ip) && this.Mac.Equals(s.Mac) && this.Trusted == s.Trusted)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
        internal AddressInfo(IStructHolder holder) : base(holder, 2817272816u)
        {
        }
        internal unsafe AddressInfo(IStructHolder owner, void * pointer) : base(owner, pointer, 2817272816u)
        {
        }
        protected unsafe AddressInfo(IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected AddressInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe product.subsystem.reporting.AddressInfo * GetNativePointer()
        {
            return (product.subsystem.reporting.AddressInfo *)(void*)this.GetNativeValue();
        }
    }
}
