#nullable enable
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Imports;
using static NorveVia.Platform.NativeInterop.Imports.KlPlatformHelper;

#pragma warning disable 618
namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfoAttribute(Id = 3213697024, Size = 68)]
    public class WebService : NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        public virtual byte Proto
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<byte>(Holder.GetValue(), 8);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<byte>(value, Holder, 8u, 1u);
            }
        }
        public virtual byte Direction
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<byte>(Holder.GetValue(), 9);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<byte>(value, Holder, 9u, 1u);
            }
        }
        public virtual byte IcmpType
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<byte>(Holder.GetValue(), 10);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<byte>(value, Holder, 10u, 1u);
            }
        }
        public virtual byte IcmpCode
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<byte>(Holder.GetValue(), 11);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<byte>(value, Holder, 11u, 1u);
            }
        }
        public virtual uint Flags
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 16);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 16u, 4u);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IExtendedList<NorveVia.Platform.NativeInterop.Structs.FwPort> RemotePorts
        {
            get 
            {
                return IStructHolder_GetPragueList<FwPort>(Holder, 20u, 12u, 5u);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IExtendedList<NorveVia.Platform.NativeInterop.Structs.FwPort> LocalPorts
        {
            get 
            {
                return IStructHolder_GetPragueList<FwPort>(Holder, 32u, 12u, 6u);
            }
        }
        public virtual byte TTL
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<byte>(Holder.GetValue(), 12);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<byte>(value, Holder, 12u, 1u);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IExtendedList<NorveVia.Platform.NativeInterop.Structs.NetworkAdapterBinding> AdapterBindings
        {
            get 
            {
                return IStructHolder_GetPragueList<NetworkAdapterBinding>(Holder, 44u, 12u, 8u);
            }
        }
        public virtual string ServiceShortName
        {
            get 
            {
                return IStructHolder_GetStringState(Holder, 56u, 12u, 9u);
            }
            set 
            {
                IStructHolder_SetStringState(value, Holder, 56u, 12u);
            }
        }
        public WebService() : this(3213697024) {}
        internal WebService(IStructHolder holder) : base(holder) {}
        protected WebService(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is WebService casted)
            {
                res = true;
                res &= Proto == casted.Proto;
                res &= Direction == casted.Direction;
                res &= IcmpType == casted.IcmpType;
                res &= IcmpCode == casted.IcmpCode;
                res &= Flags == casted.Flags;
                res &= RemotePorts.SequenceEqual(casted.RemotePorts);
                res &= LocalPorts.SequenceEqual(casted.LocalPorts);
                res &= TTL == casted.TTL;
                res &= AdapterBindings.SequenceEqual(casted.AdapterBindings);
                res &= ServiceShortName == casted.ServiceShortName;
            }
            return res;
        }
    }
}
#pragma warning restore 618
