/*
 * Maps native struct id 1342160481 to a managed object whose one exposed field, Error, is an int
 * at offset zero of the memory the holder returns. The internal constructors fix this id when
 * handing a holder, or an owner and a pointer, to the base. The protected constructors let a
 * derived type pass its own id. Equality compares Error values.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    [NativeStructInfo(Id = 1342160481)]
    public class ReservedLicenseActivationFailureBalloon : EkaStruct, IUnknownStruct
    {
        internal ReservedLicenseActivationFailureBalloon(IStructHolder holder) : base(holder, 1342160481)
        { }

        internal unsafe ReservedLicenseActivationFailureBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 1342160481)
        { }

        protected unsafe ReservedLicenseActivationFailureBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        { }

        protected ReservedLicenseActivationFailureBalloon(IStructHolder holder, uint id) : base(holder, id)
        { }

        /// <summary>
        /// Returns the holder's memory typed as the native struct, for code that reads its fields
        /// directly.
        /// </summary>
        internal unsafe bl.activation.ReservedLicenseActivationFailureBalloon* v()
        {
            return ((bl.activation.ReservedLicenseActivationFailureBalloon*)(m_holder.GetValue()));
        }

        public unsafe int Error
        {
            get
            {
                int result = (*(int*)(m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                *(int*)(m_holder.GetValue()) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as ReservedLicenseActivationFailureBalloon;
            if (other == null)
            {
                return false;
            }

            // The as-cast above also accepts derived types, so a subclass instance with the same
            // error code compares equal as well. For example, error 5 against 5 gives true and 5
            // against 6 gives false.
            bool result = Error == other.Error;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
