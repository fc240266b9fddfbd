/*
 * Wraps one native struct, tagged by a fixed id, in a managed EkaStruct bound to a holder; it has
 * no readable fields, so its Equals looks only at the runtime type.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
    /// <summary>
    /// This Id and the constant the internal constructors hand to the base are the same number, so
    /// change them together.
    /// </summary>
    [NativeStructInfo(Id = 2303337601u)]
    public class BasesReduced : EkaStruct, IUnknownStruct
    {
        internal BasesReduced(IStructHolder holder)
            : base(holder, 2303337601u)
        {
        }

        internal unsafe BasesReduced(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2303337601u)
        {
        }

        protected unsafe BasesReduced(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected BasesReduced(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.BasesReduced* ToNativePointer()
        {
            return (bl.balloons.BasesReduced*)GetNativeValue();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is BasesReduced))
            {
                return false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            // No field is compared: a BasesReduced, or any subclass of it, equals every other one.
            return true;
        }
    }
}
