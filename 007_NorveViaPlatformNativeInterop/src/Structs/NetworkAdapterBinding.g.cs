#nullable enable
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Imports;
using static NorveVia.Platform.NativeInterop.Imports.KlPlatformHelper;

#pragma warning disable 618
namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfoAttribute(Id = 3213698048, Size = 48)]
    public class NetworkAdapterBinding : NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        public virtual string AdapterName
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
        public virtual uint InterfaceType
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 20);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 20u, 4u);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IExtendedList<NorveVia.Platform.NativeInterop.Structs.FwAddress> IpAddresses
        {
            get 
            {
                return IStructHolder_GetPragueList<FwAddress>(Holder, 36u, 12u, 2u);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IExtendedList<NorveVia.Platform.NativeInterop.Structs.FwMacAddress> MacAddresses
        {
            get 
            {
                return IStructHolder_GetPragueList<FwMacAddress>(Holder, 24u, 12u, 3u);
            }
        }
        public NetworkAdapterBinding() : this(3213698048) {}
        internal NetworkAdapterBinding(IStructHolder holder) : base(holder) {}
        protected NetworkAdapterBinding(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is NetworkAdapterBinding casted)
            {
                res = true;
                res &= AdapterName == casted.AdapterName;
                res &= InterfaceType == casted.InterfaceType;
                res &= IpAddresses.SequenceEqual(casted.IpAddresses);
                res &= MacAddresses.SequenceEqual(casted.MacAddresses);
            }
            return res;
        }
    }
}
#pragma warning restore 618
