/*
 * Value equality for the managed wrapper of a native threat report. Equals checks the type and the
 * ReportRecord fields. It then compares RemoteInfo through its own Equals, followed by six threat,
 * object and verdict properties with ==.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 1208570918u)]
    public partial class SwReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as this report's native struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.SwReport* ToNativePointer() { return (product.subsystem.reporting.SwReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            SwReport objTyped = obj as SwReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // RemoteInfo is compared first and by its own Equals. ThreatType, ThreatName,
            // ThreatPath, ObjectName, ObjectPath and VerdictName follow in that order, and
            // evaluation stops at the first mismatch.
            bool result = base.Equals(objTyped) && this.RemoteInfo.Equals(objTyped.RemoteInfo) && this.ThreatType == objTyped.ThreatType && this.ThreatName == objTyped.ThreatName && this.ThreatPath == objTyped.ThreatPath && this.ObjectName == objTyped.ObjectName && this.ObjectPath == objTyped.ObjectPath && this.VerdictName == objTyped.VerdictName;

            // Holds both wrappers reachable until all seven property comparisons have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
