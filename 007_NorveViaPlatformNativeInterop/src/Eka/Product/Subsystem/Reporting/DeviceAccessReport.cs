/*
 * Gives the native DeviceAccessReport record value equality: the ReportRecord fields, then the
 * device, the user, the result and the file.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 151737367u)]
    public partial class DeviceAccessReport : ReportRecord, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.DeviceAccessReport* ToNativePointer() {
            return (product.subsystem.reporting.DeviceAccessReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as DeviceAccessReport;
            if (other == null)
                return false;
            // Each nested object is compared through its own Equals, called on this instance's
            // value, which therefore must not be null; the first mismatch ends the chain.
            bool res = base.Equals(other) && 
                this.Device.Equals(other.Device) &&
                  this.User.Equals(other.User) && 
                this.Result.Equals(other.Result) &&
                  this.File.Equals(other.File);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
