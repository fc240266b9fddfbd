/*
 * A ProfileReport subtype for on-access profiles with no fields of its own. Equals accepts only
 * this type or its subclasses and returns ProfileReport's comparison, and ToNativePointer casts
 * the stored native value to this struct pointer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 3749890628u)]
    public class SimOnAccessProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimOnAccessProfileReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimOnAccessProfileReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Sibling profile reports, such as SimOnDemandProfileReport, become null here, so they
            // compare unequal regardless of content.
            SimOnAccessProfileReport i = obj as SimOnAccessProfileReport;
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
