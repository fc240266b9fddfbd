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
    [NativeStructInfoAttribute(Id = 3213696000, Size = 24)]
    public class AdditionalObjInfo : NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        public virtual uint ObjectType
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
        public virtual string ObjectName
        {
            get 
            {
                return IStructHolder_GetStringState(Holder, 12u, 12u, 1u);
            }
            set 
            {
                IStructHolder_SetStringState(value, Holder, 12u, 12u);
            }
        }
        public AdditionalObjInfo() : this(3213696000) {}
        internal AdditionalObjInfo(IStructHolder holder) : base(holder) {}
        protected AdditionalObjInfo(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is AdditionalObjInfo casted)
            {
                res = true;
                res &= ObjectType == casted.ObjectType;
                res &= ObjectName == casted.ObjectName;
            }
            return res;
        }
    }
}
#pragma warning restore 618
