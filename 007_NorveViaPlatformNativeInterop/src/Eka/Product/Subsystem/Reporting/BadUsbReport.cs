/*
 * Gives the native BadUsbReport record value equality: the ReportRecord fields, then the device,
 * the verdict and the user.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 737024312u)]
    public partial class BadUsbReport : ReportRecord, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.BadUsbReport* ToNativePointer() {
            return (product.subsystem.reporting.BadUsbReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as BadUsbReport;
            if (other == null)
                return false;
            // Device and User compare through their own Equals and Verdict with ==; an instance of
            // a subclass also passes the as check, so it can equal a plain BadUsbReport when these
            // fields match.
            bool res = base.Equals(other) && 
                this.Device.Equals(other.Device) &&
                     Verdict == other.Verdict &&
                  this.User.Equals(other.User);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
