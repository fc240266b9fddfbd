/*
 * Gives the native AntiBridgingReport record value equality on top of ReportRecord, adding its
 * device, its result and the blocked and active connections.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 3929164393u)]
    public partial class AntiBridgingReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Reinterprets the wrapped native address as this report's own layout; new hides the base
        /// member of the same name.
        /// </summary>
        internal unsafe new product.subsystem.reporting.AntiBridgingReport* ToNativePointer() {
            return (product.subsystem.reporting.AntiBridgingReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as AntiBridgingReport;
            if (other == null)
                return false;
            // base.Equals runs first, then each nested object's own Equals; this instance's nested
            // objects must not be null, because Equals is called on them.
            bool res = base.Equals(other) && 
                   this.Device.Equals(other.Device) &&
                   this.Result.Equals(other.Result) &&
         this.BlockedConnection.Equals(other.BlockedConnection) &&
           this.ActiveConnection.Equals(other.ActiveConnection);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
