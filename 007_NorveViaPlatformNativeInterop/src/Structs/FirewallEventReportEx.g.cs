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
    [NativeStructInfoAttribute(Id = 3213695488, Size = 328)]
    public class FirewallEventReportEx : NorveVia.Platform.NativeInterop.Structs.FirewallEventReport
    {
        public virtual NorveVia.Platform.NativeInterop.Details.PragueStruct Data
        {
            get 
            {
                return IStructHolder_GetEmbeddedInterface(Holder, 320u, 4u, 0u);
            }
            set 
            {
                IStructHolder_SetEmbeddedInterface(value, Holder, 320u, 4u);
            }
        }
        public FirewallEventReportEx() : this(3213695488) {}
        internal FirewallEventReportEx(IStructHolder holder) : base(holder) {}
        protected FirewallEventReportEx(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is FirewallEventReportEx casted)
            {
                res = base.Equals(other);
                res &= Data == casted.Data;
            }
            return res;
        }
    }
}
#pragma warning restore 618
