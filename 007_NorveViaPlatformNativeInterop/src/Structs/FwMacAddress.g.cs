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
    [NativeStructInfoAttribute(Id = 3213697792, Size = 32)]
    public class FwMacAddress : NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        public virtual uint Type
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 24);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 24u, 4u);
            }
        }
        public virtual ulong AddressData0
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<ulong>(Holder.GetValue(), 8);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<ulong>(value, Holder, 8u, 8u);
            }
        }
        public virtual ulong AddressData1
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<ulong>(Holder.GetValue(), 16);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<ulong>(value, Holder, 16u, 8u);
            }
        }
        public FwMacAddress() : this(3213697792) {}
        internal FwMacAddress(IStructHolder holder) : base(holder) {}
        protected FwMacAddress(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is FwMacAddress casted)
            {
                res = true;
                res &= Type == casted.Type;
                res &= AddressData0 == casted.AddressData0;
                res &= AddressData1 == casted.AddressData1;
            }
            return res;
        }
    }
}
#pragma warning restore 618
