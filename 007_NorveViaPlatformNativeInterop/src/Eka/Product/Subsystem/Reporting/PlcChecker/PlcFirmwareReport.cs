/*
 * Value equality for the managed wrapper of a native PLC firmware report. Equals runs PlcReport's
 * comparison first and then compares the Firmware sequences element by element.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PlcChecker
{
    [NativeStructInfo(Id = 3801927299u)]
    public partial class PlcFirmwareReport : PlcReport, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as the PLC firmware struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.plc_checker.PlcFirmwareReport* ToNativePointer() { return (product.subsystem.reporting.plc_checker.PlcFirmwareReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            PlcFirmwareReport objTyped = obj as PlcFirmwareReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // SequenceEqual needs the same length and equal elements in the same order. For
            // example, two firmware lists holding the same entries in a different order compare
            // unequal.
            bool result = base.Equals(objTyped) && this.Firmware.SequenceEqual(objTyped.Firmware);

            // Keeps both wrappers reachable while the base and sequence comparisons read native
            // data.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
