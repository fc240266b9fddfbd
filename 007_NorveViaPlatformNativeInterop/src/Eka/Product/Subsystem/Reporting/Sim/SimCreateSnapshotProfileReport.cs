/*
 * A ProfileReport subtype for snapshot creation that adds no compared fields. Equals accepts only
 * this type or its subclasses and returns ProfileReport's result, and ToNativePointer reinterprets
 * the stored native value as this struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 1152021420u)]
    public class SimCreateSnapshotProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimCreateSnapshotProfileReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimCreateSnapshotProfileReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Other ProfileReport subtypes, such as SimOnAccessProfileReport, fail this cast, so
            // they never equal a snapshot report here, even with identical profile data.
            SimCreateSnapshotProfileReport i = obj as SimCreateSnapshotProfileReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                GC.KeepAlive(this);
                return ret;
            }
            
        }
        
        
    }
}
