// The balloon record of a failed connection to the account portal (id from the struct factory's case
// 843984556). Its balloons and toasts read no field of it: the record's type alone selects them.
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 843984556u)]
    public partial class UcpConnectionFailedNotification : EkaStruct, IUnknownStruct
    {
        internal UcpConnectionFailedNotification(IStructHolder holder)
            : base(holder, 843984556u)
        {
        }

        internal unsafe UcpConnectionFailedNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 843984556u)
        {
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) => obj is UcpConnectionFailedNotification;
    }
}
