/*
 * Managed wrapper for the shared native PLC report. Its Equals is the base comparison for
 * PlcConnectionErrorReport and PlcFirmwareReport. It checks ReportRecord's fields and then
 * thirteen connection and identity properties of the PLC.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PlcChecker
{
    [NativeStructInfo(Id = 3133576916u)]
    public partial class PlcReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as the shared PLC report struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.plc_checker.PlcReport* ToNativePointer() { return (product.subsystem.reporting.plc_checker.PlcReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            // Instances of derived types such as PlcFirmwareReport pass this cast, and only the
            // properties listed below are compared for them.
            PlcReport objTyped = obj as PlcReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // The comparison runs from ConfigId through ModuleNumber and stops at the first
            // mismatch. Adding a property to the native PLC report means adding it here, or two
            // reports differing only in that property will compare equal.
            bool result = base.Equals(objTyped) && this.ConfigId == objTyped.ConfigId && this.InternalId == objTyped.InternalId && this.PlcType == objTyped.PlcType && this.IpAddress == objTyped.IpAddress && this.HostIpAddress == objTyped.HostIpAddress && this.PortNumber == objTyped.PortNumber && this.RackNumber == objTyped.RackNumber && this.SlotNumber == objTyped.SlotNumber && this.VirtualAddress == objTyped.VirtualAddress && this.TelnetPort == objTyped.TelnetPort && this.PlcInfo == objTyped.PlcInfo && this.Description == objTyped.Description && this.ModuleNumber == objTyped.ModuleNumber;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
