/*
 * Maps native struct id 715035020 to a managed object with no exposed fields. v() returns the
 * holder's memory typed as the native struct, and the constructors pass this id, or a derived
 * type's id, to the base.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    [NativeStructInfo(Id = 715035020)]
    public class ReservedLicenseActivationSuccessBalloon : EkaStruct, IUnknownStruct
    {
        internal ReservedLicenseActivationSuccessBalloon(IStructHolder holder) : base(holder, 715035020)
        { }

        internal unsafe ReservedLicenseActivationSuccessBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 715035020)
        { }

        protected unsafe ReservedLicenseActivationSuccessBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        { }

        protected ReservedLicenseActivationSuccessBalloon(IStructHolder holder, uint id) : base(holder, id)
        { }

        internal unsafe bl.activation.ReservedLicenseActivationSuccessBalloon* v()
        {
            return ((bl.activation.ReservedLicenseActivationSuccessBalloon*)(m_holder.GetValue()));
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Equality rests on type alone: a non-null object of this class or a subclass is
            // equal, and anything else is not.
            var other = obj as ReservedLicenseActivationSuccessBalloon;
            if (other == null)
            {
                return false;
            }

            // Keeps both objects reachable until the comparison finishes.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return true;
        }
    }
}
