/*
 * Gives the native DeviceEmergencyAccessReport record value equality: the ReportRecord fields, the
 * device, the user, the result, the grant time and the duration in hours.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 1687597899u)]
    public partial class DeviceEmergencyAccessReport : ReportRecord, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.DeviceEmergencyAccessReport* ToNativePointer() {
            return (product.subsystem.reporting.DeviceEmergencyAccessReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as DeviceEmergencyAccessReport;
            if (other == null)
                return false;
            // The nested objects use their own Equals, while GrantedTime and DurationHours use ==;
            // any single difference makes the reports unequal.
            bool res = base.Equals(other) && 
                this.Device.Equals(other.Device) &&
                  this.User.Equals(other.User) && 
                this.Result.Equals(other.Result) &&
           GrantedTime == other.GrantedTime &&
         DurationHours == other.DurationHours;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
