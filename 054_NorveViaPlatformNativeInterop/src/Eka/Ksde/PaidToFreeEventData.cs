using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// The licence moved from paid to free (055's balloon shows it; nothing reads a field of it).
    /// The construct factory wraps it by this id (ContructFactory.cs).
    /// </summary>
    [NativeStructInfo(Id = 4086010912u)]
    public class PaidToFreeEventData : EkaStruct, IUnknownStruct
    {
        internal PaidToFreeEventData(IStructHolder holder)
            : base(holder, 4086010912u)
        {
        }

        internal unsafe PaidToFreeEventData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4086010912u)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result = obj is PaidToFreeEventData;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
