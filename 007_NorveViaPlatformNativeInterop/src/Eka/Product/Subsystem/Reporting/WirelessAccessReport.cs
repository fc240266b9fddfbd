/*
 * Gives the native WirelessAccessReport record value equality: the ReportRecord fields, the
 * device, the result, the SSID, AuthentificationMode and the encryption status.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 1288268405u)]
    public partial class WirelessAccessReport : ReportRecord, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.WirelessAccessReport* ToNativePointer() {
            return (product.subsystem.reporting.WirelessAccessReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as WirelessAccessReport;
            if (other == null)
                return false;
            // Device and Result compare through their own Equals before Ssid, AuthentificationMode
            // and EncryptionStatus are checked with ==; the first mismatch ends the chain.
            bool res = base.Equals(other) && 
                this.Device.Equals(other.Device) &&
                this.Result.Equals(other.Result) &&
                      Ssid == other.Ssid &&
         AuthentificationMode == other.AuthentificationMode &&
             EncryptionStatus == other.EncryptionStatus;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
