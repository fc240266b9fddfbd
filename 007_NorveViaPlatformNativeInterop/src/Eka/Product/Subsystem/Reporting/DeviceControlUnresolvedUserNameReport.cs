/*
 * Gives the native DeviceControlUnresolvedUserNameReport value equality: the ReportRecord fields
 * plus the login.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 3283234075u)]
    public partial class DeviceControlUnresolvedUserNameReport : ReportRecord, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.DeviceControlUnresolvedUserNameReport* ToNativePointer() {
            return (product.subsystem.reporting.DeviceControlUnresolvedUserNameReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as DeviceControlUnresolvedUserNameReport;
            if (other == null)
                return false;
            // Login is the only field this record adds to the ReportRecord comparison, and it is
            // read only if the base fields already match.
            bool res = base.Equals(other) && 
                     Login == other.Login;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
