/*
 * Represents the on-demand profile report as a ProfileReport subtype without added fields.
 * Equality is the inherited ProfileReport result once obj is confirmed to be this type, and
 * ToNativePointer exposes the stored native value as this struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 3245487237u)]
    public class SimOnDemandProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimOnDemandProfileReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimOnDemandProfileReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimOnDemandProfileReport i = obj as SimOnDemandProfileReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                
                // KeepAlive runs on both outcomes here, keeping this and obj reachable until ret
                // is returned.
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                GC.KeepAlive(this);
                return ret;
            }
            
        }
        
        
    }
}
