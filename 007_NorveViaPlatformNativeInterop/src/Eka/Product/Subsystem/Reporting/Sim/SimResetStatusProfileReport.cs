/*
 * A ProfileReport subtype that adds no compared fields. Equals confirms that obj is this type and
 * returns ProfileReport's comparison, and ToNativePointer casts the stored native value to this
 * struct pointer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 761040972u)]
    public class SimResetStatusProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimResetStatusProfileReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimResetStatusProfileReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Null and objects of other types, including sibling profile reports, both end in
            // false before the base comparison is consulted.
            SimResetStatusProfileReport i = obj as SimResetStatusProfileReport;
            if (i == null)
            {
                return false;
            }
            
            {
                // No field of this class joins the result, so ret alone decides it.
                var ret = base.Equals(i);
                
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                GC.KeepAlive(this);
                return ret;
            }
            
        }
        
        
    }
}
