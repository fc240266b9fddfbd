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
    [NativeStructInfoAttribute(Id = 3213696768, Size = 96)]
    public class FwAddress : NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        public virtual string Address
        {
            get 
            {
                return IStructHolder_GetStringState(Holder, 8u, 12u, 0u);
            }
            set 
            {
                IStructHolder_SetStringState(value, Holder, 8u, 12u);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IpMask IP
        {
            get 
            {
                return IStructHolder_GetEmbedded<NorveVia.Platform.NativeInterop.Structs.IpMask>(Holder, 32u, 64u, 1u);
            }
            set 
            {
                this.IP.op_Assign(value);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IExtendedList<NorveVia.Platform.NativeInterop.Structs.IP> AddressIP
        {
            get 
            {
                return IStructHolder_GetPragueList<NorveVia.Platform.NativeInterop.Structs.IP>(Holder, 20u, 12u, 2u);
            }
        }
        public FwAddress() : this(3213696768) {}
        internal FwAddress(IStructHolder holder) : base(holder) {}
        protected FwAddress(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is FwAddress casted)
            {
                res = true;
                res &= Address == casted.Address;
                res &= IP == casted.IP;
                res &= AddressIP == casted.AddressIP;
            }
            return res;
        }
    }
}
#pragma warning restore 618
