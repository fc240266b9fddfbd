/*
 * Wraps the native device-change report and gives it value equality. The base ReportRecord
 * comparison must hold, then DeviceType and DeviceName must both match, and ToNativePointer casts
 * the stored native value to the matching native struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 963088890u)]
    public partial class SimDeviceChangedReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimDeviceChangedReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimDeviceChangedReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimDeviceChangedReport i = obj as SimDeviceChangedReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // Short-circuiting means a failed base comparison skips both field reads. A
                // mismatch on either field leaves the block unentered and returns false.
                if ((ret && DeviceType == i.DeviceType)
                     && DeviceName == i.DeviceName)
                
                {
                    
                    // KeepAlive keeps this and obj reachable until the true result is returned.
                    GC.KeepAlive(this);
                    GC.KeepAlive(obj);
                    GC.KeepAlive(this);
                    return true;
                }
            }
            
            return false;
        }
        
        
    }
}
