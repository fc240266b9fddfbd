// The balloon record of a sign-in to the account from another product (id from the struct factory's case
// 1647336825). Its one field, the login its balloon and toast read, is a native text at offset 0 (layout
// inferred: the native layout gives no offsets).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 1647336825u)]
    public partial class BrinenoLoginFromOtherProductBalloonData : EkaStruct, IUnknownStruct
    {
        internal BrinenoLoginFromOtherProductBalloonData(IStructHolder holder)
            : base(holder, 1647336825u)
        {
        }

        internal unsafe BrinenoLoginFromOtherProductBalloonData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1647336825u)
        {
        }

        public unsafe string Login
        {
            get
            {
                string value = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return value;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (!(obj is BrinenoLoginFromOtherProductBalloonData other))
            {
                return false;
            }
            bool result = Login == other.Login;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
