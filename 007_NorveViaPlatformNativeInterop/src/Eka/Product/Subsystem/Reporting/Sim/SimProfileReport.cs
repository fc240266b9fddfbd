/*
 * A ProfileReport subtype with no compared fields of its own. Equals checks that obj is this type
 * or a subclass and returns ProfileReport's result, and ToNativePointer casts the stored native
 * value to this struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 1062342036u)]
    public class SimProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimProfileReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimProfileReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The other ProfileReport subtypes in this namespace do not derive from this class, so
            // they fail the cast and compare unequal.
            SimProfileReport i = obj as SimProfileReport;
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
