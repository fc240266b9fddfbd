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
    [NativeStructInfoAttribute(Id = 3213694976, Size = 320)]
    public class FirewallEventReport : NorveVia.Platform.NativeInterop.Structs.TaskHeader
    {
        public virtual uint Action
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(),108);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 108u, 4u);
            }
        }
        public virtual byte IcmpType
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<byte>(Holder.GetValue(), 240);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<byte>(value, Holder, 240u, 1u);
            }
        }
        public virtual byte IcmpCode
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<byte>(Holder.GetValue(), 241);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<byte>(value, Holder, 241u, 1u);
            }
        }
        public virtual byte Proto
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<byte>(Holder.GetValue(), 112);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<byte>(value, Holder, 112u, 1u);
            }
        }
        public virtual byte SocketType
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<byte>(Holder.GetValue(), 113);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<byte>(value, Holder, 113u, 1u);
            }
        }
        public virtual uint HipsRuleID
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 88);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 88u, 4u);
            }
        }
        public virtual uint Severity
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 92);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 92u, 4u);
            }
        }
        public virtual uint LogType
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 104);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 104u, 4u);
            }
        }
        public virtual uint Direction
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 96);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 96u, 4u);
            }
        }
        public virtual uint EventType
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 100);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 100u, 4u);
            }
        }
        public virtual ulong Time
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<ulong>(Holder.GetValue(), 120);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<ulong>(value, Holder, 120u, 8u);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IP RemoteIP
        {
            get 
            {
                return IStructHolder_GetEmbedded<NorveVia.Platform.NativeInterop.Structs.IP>(Holder, 128u, 56u, 11u);
            }
            set 
            {
                RemoteIP.op_Assign(value);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IP LocalIP
        {
            get 
            {
                return IStructHolder_GetEmbedded<NorveVia.Platform.NativeInterop.Structs.IP>(Holder, 184u, 56u, 12u);
            }
            set 
            {
                LocalIP.op_Assign(value);
            }
        }
        public virtual ushort RemotePort
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<ushort>(Holder.GetValue(), 242);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<ushort>(value, Holder, 242u, 2u);
            }
        }
        public virtual ushort LocalPort
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<ushort>(Holder.GetValue(), 114);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<ushort>(value, Holder, 114u, 2u);
            }
        }
        public virtual string HipsResourceName
        {
            get 
            {
                return IStructHolder_GetStringState(Holder, 68u, 12u, 15u);
            }
            set 
            {
                IStructHolder_SetStringState(value, Holder, 68u, 12u);
            }
        }
        public virtual string ApplicationName
        {
            get 
            {
                return IStructHolder_GetStringState(Holder, 56u, 12u, 16u);
            }
            set 
            {
                IStructHolder_SetStringState(value, Holder, 56u, 12u);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.MAC RemoteMAC
        {
            get 
            {
                return IStructHolder_GetEmbedded<NorveVia.Platform.NativeInterop.Structs.MAC>(Holder, 248u, 24u, 17u);
            }
            set 
            {
                RemoteMAC.op_Assign(value);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.MAC LocalMAC
        {
            get 
            {
                return IStructHolder_GetEmbedded<NorveVia.Platform.NativeInterop.Structs.MAC>(Holder, 272u, 24u, 18u);
            }
            set 
            {
                LocalMAC.op_Assign(value);
            }
        }
        public virtual ushort EthProto
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<ushort>(Holder.GetValue(), 296);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<ushort>(value, Holder, 296u, 2u);
            }
        }
        public virtual uint Flags
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 300);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 300u, 4u);
            }
        }
        public virtual NorveVia.Platform.NativeInterop.Structs.IExtendedList<NorveVia.Platform.NativeInterop.Structs.TreeItemInfo> AppGroupPath
        {
            get 
            {
                return IStructHolder_GetPragueList<TreeItemInfo>(Holder, 304u, 12u, 21u);
            }
        }
        public virtual uint reasonPermit
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 316);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 316u, 4u);
            }
        }
        public FirewallEventReport() : this(3213694976) {}
        internal FirewallEventReport(IStructHolder holder) : base(holder) {}
        protected FirewallEventReport(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is FirewallEventReport casted)
            {
                res = true;
                res &= Action == casted.Action;
                res &= IcmpType == casted.IcmpType;
                res &= IcmpCode == casted.IcmpCode;
                res &= Proto == casted.Proto;
                res &= SocketType == casted.SocketType;
                res &= HipsRuleID == casted.HipsRuleID;
                res &= Severity == casted.Severity;
                res &= LogType == casted.LogType;
                res &= Direction == casted.Direction;
                res &= EventType == casted.EventType;
                res &= Time == casted.Time;
                res &= RemoteIP == casted.RemoteIP;
                res &= LocalIP == casted.LocalIP;
                res &= RemotePort == casted.RemotePort;
                res &= LocalPort == casted.LocalPort;
                res &= HipsResourceName == casted.HipsResourceName;
                res &= ApplicationName == casted.ApplicationName;
                res &= RemoteMAC == casted.RemoteMAC;
                res &= LocalMAC == casted.LocalMAC;
                res &= EthProto == casted.EthProto;
                res &= Flags == casted.Flags;
                res &= AppGroupPath == casted.AppGroupPath;
                res &= reasonPermit == casted.reasonPermit;
            }
            return res;
        }
    }
}
#pragma warning restore 618
