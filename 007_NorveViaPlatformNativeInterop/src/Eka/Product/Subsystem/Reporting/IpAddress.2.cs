/*
 * Wraps a native IP address record holding an Ipv6 part, an Ipv4 value and a Type, and compares
 * records on all three. The Ipv6 property builds a nested Ipv6 wrapper from this object's holder
 * and native start address.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 103893648u)]
    public partial class IpAddress : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Each read creates a new Ipv6 object at the start address of this struct, so two reads
        /// give different objects; use Equals, which checks High and Low, to compare them.
        /// </summary>
        public Ipv6 Ipv6
        {
            get
            {
                unsafe
                {
                    product.subsystem.reporting.IpAddress * ptr = (product.subsystem.reporting.IpAddress *)(void*)this.GetNativeValue();
                    Ipv6 result = new Ipv6(this.m_holder, (void *)ptr);
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            IpAddress s = obj as IpAddress;
            if (s == null)
            {
                return false;
            }
            bool result;
            // All three parts must match: Ipv6 by High and Low, Ipv4 and Type by ==. The Ipv6
            // check runs first, so Ipv4 and Type are read only when High and Low agree.
            if (this.Ipv6.Equals(s.Ipv6) && this.Ipv4 == s.Ipv4 && this.Type == s.Type)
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
        internal IpAddress(IStructHolder holder) : base(holder, 103893648u)
        {
        }
        internal unsafe IpAddress(IStructHolder owner, void * pointer) : base(owner, pointer, 103893648u)
        {
        }
        protected unsafe IpAddress(IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected IpAddress(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe product.subsystem.reporting.IpAddress * GetNativePointer()
        {
            return (product.subsystem.reporting.IpAddress *)(void*)this.GetNativeValue();
        }
    }
}
