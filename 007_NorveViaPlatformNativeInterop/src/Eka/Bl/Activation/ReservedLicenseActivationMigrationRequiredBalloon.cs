/*
 * Maps native struct id 96432503 to a managed object with no exposed fields, and v() gives the
 * holder's memory typed as the native struct. The constructors pass this id to the base, or a
 * derived type's id through the protected pair.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    [NativeStructInfo(Id = 96432503)]
    public class ReservedLicenseActivationMigrationRequiredBalloon : EkaStruct, IUnknownStruct
    {
        internal ReservedLicenseActivationMigrationRequiredBalloon(IStructHolder holder) : base(holder, 96432503)
        { }

        internal unsafe ReservedLicenseActivationMigrationRequiredBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 96432503)
        { }

        protected unsafe ReservedLicenseActivationMigrationRequiredBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        { }

        protected ReservedLicenseActivationMigrationRequiredBalloon(IStructHolder holder, uint id) : base(holder, id)
        { }

        internal unsafe bl.activation.ReservedLicenseActivationMigrationRequiredBalloon* v()
        {
            return ((bl.activation.ReservedLicenseActivationMigrationRequiredBalloon*)(m_holder.GetValue()));
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Any instance of this type or a subclass passes this check.
            var other = obj as ReservedLicenseActivationMigrationRequiredBalloon;
            if (other == null)
            {
                return false;
            }

            // Nothing is compared beyond type, so all such instances are equal. The keep-alive
            // calls still run before true is returned.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return true;
        }
    }
}
