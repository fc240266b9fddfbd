/*
 * Gives the native BusAccessReport record value equality: the ReportRecord fields, then Bus,
 * DeviceName, DeviceVidPid and DeviceId, then the user and the result.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 3691709477u)]
    public partial class BusAccessReport : ReportRecord, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.BusAccessReport* ToNativePointer() {
            return (product.subsystem.reporting.BusAccessReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as BusAccessReport;
            if (other == null)
                return false;
            // The scalar fields are checked with == before the nested User and Result, so a
            // mismatch there skips the nested comparisons.
            bool res = base.Equals(other) && 
                   Bus == other.Bus &&
            DeviceName == other.DeviceName &&
         DeviceVidPid == other.DeviceVidPid &&
              DeviceId == other.DeviceId &&
              this.User.Equals(other.User) && 
            this.Result.Equals(other.Result);
            // The wrappers stay reachable until every native read in the chain above has
            // completed.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
