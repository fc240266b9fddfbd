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
    [NativeStructInfoAttribute(Id = 3213697280, Size = 32)]
    public class IpRange : NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        public virtual NorveVia.Platform.NativeInterop.Structs.IExtendedList<NorveVia.Platform.NativeInterop.Structs.FwAddress> RemoteAddresses
        {
            get 
            {
                return IStructHolder_GetPragueList<FwAddress>(Holder, 8u, 12u, 0u);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IExtendedList<NorveVia.Platform.NativeInterop.Structs.FwAddress> LocalAddresses
        {
            get 
            {
                return IStructHolder_GetPragueList<FwAddress>(Holder, 20u, 12u, 1u);
            }
        }
        public IpRange() : this(3213697280) {}
        internal IpRange(IStructHolder holder) : base(holder) {}
        protected IpRange(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is IpRange casted)
            {
                res = true;
                res &= RemoteAddresses == casted.RemoteAddresses;
                res &= LocalAddresses == casted.LocalAddresses;
            }
            return res;
        }
    }
}
#pragma warning restore 618
