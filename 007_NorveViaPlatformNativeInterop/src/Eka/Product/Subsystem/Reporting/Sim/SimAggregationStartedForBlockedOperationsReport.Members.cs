/*
 * Wraps the native report that aggregation started for blocked operations. Equals accepts this
 * type or its subclasses, asks ReportRecord's comparison first, then requires AggregationType and
 * ObjectName to match. ToNativePointer casts the stored native value to this struct's pointer for
 * unsafe callers.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 2521956965u)]
    public partial class SimAggregationStartedForBlockedOperationsReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimAggregationStartedForBlockedOperationsReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimAggregationStartedForBlockedOperationsReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimAggregationStartedForBlockedOperationsReport i = obj as SimAggregationStartedForBlockedOperationsReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // Base equality gates the field tests, so when ret is false neither field is read.
                // Example: the same AggregationType but a different ObjectName skips the block and
                // returns false.
                if ((ret && AggregationType == i.AggregationType)
                     && ObjectName == i.ObjectName)
                
                {
                    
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
