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
    [NativeStructInfoAttribute(Id = 3213704960, Size = 40)]
    public class CHipsChangeAppGroup : NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        public virtual uint PID
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 8);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 8u, 4u);
            }
        }
        public virtual ulong GrID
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
        public virtual ulong ChainID
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<ulong>(Holder.GetValue(), 24);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<ulong>(value, Holder, 24u, 8u);
            }
        }
        public virtual ulong AppID
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<ulong>(Holder.GetValue(), 32);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<ulong>(value, Holder, 32u, 8u);
            }
        }
        public CHipsChangeAppGroup() : this(3213704960) {}
        internal CHipsChangeAppGroup(IStructHolder holder) : base(holder) {}
        protected CHipsChangeAppGroup(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is CHipsChangeAppGroup casted)
            {
                res = true;
                res &= PID == casted.PID;
                res &= GrID == casted.GrID;
                res &= ChainID == casted.ChainID;
                res &= AppID == casted.AppID;
            }
            return res;
        }
    }
}
#pragma warning restore 618
