/*
 * Gives the managed wrapper of a native download-scan report value equality. Equals checks the
 * type and the inherited record fields through ReportRecord.Equals. It then checks FileName,
 * FilePath, Signature and SizeBytes, stopping at the first mismatch.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 1894857092u)]
    public partial class DownloadScanReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as the download-scan struct. Only the cast
        /// gives it that type.
        /// </summary>
        internal unsafe product.subsystem.reporting.DownloadScanReport* ToNativePointer() { return (product.subsystem.reporting.DownloadScanReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            DownloadScanReport objTyped = obj as DownloadScanReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            bool result = base.Equals(objTyped) && this.FileName == objTyped.FileName && this.FilePath == objTyped.FilePath && this.Signature == objTyped.Signature && this.SizeBytes == objTyped.SizeBytes;

            // Keeps this and obj reachable until the result is known, so neither wrapper can be
            // collected while its properties read native data.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
