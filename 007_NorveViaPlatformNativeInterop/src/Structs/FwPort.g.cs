#nullable enable
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Imports;
using static NorveVia.Platform.NativeInterop.Imports.KlPlatformHelper;

#pragma warning disable 618
namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfoAttribute(Id = 3213696512, Size = 12)]
    public class FwPort : NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        public virtual ushort PortLo
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<ushort>(Holder.GetValue(), 8);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<ushort>(value, Holder, 8u, 2u);
            }
        }
        public virtual ushort PortHi
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<ushort>(Holder.GetValue(), 10);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<ushort>(value, Holder, 10u, 2u);
            }
        }
        public FwPort() : this(3213696512) {}
        internal FwPort(IStructHolder holder) : base(holder) {}
        protected FwPort(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is FwPort casted)
            {
                res = true;
                res &= PortLo == casted.PortLo;
                res &= PortHi == casted.PortHi;
            }
            return res;
        }
    }
}
#pragma warning restore 618
