/*
 * Wraps the native SimNotFoundObjectsReport record. Equals needs the base ReportRecord comparison
 * plus equal RuleName and NotFoundObjects, and ToNativePointer reinterprets the stored native
 * value as the matching native struct for unsafe callers.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 1687340649u)]
    public partial class SimNotFoundObjectsReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimNotFoundObjectsReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimNotFoundObjectsReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimNotFoundObjectsReport i = obj as SimNotFoundObjectsReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // NotFoundObjects is compared with ==, so the == operator of its type decides
                // whether two values match. The && chain stops at the first false and returns
                // false.
                if ((ret && RuleName == i.RuleName)
                     && NotFoundObjects == i.NotFoundObjects)
                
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
