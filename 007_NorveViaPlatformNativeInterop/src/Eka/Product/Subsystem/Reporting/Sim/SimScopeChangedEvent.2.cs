/*
 * Base class for the appear and disappear scope events, both of which defer to this Equals. It
 * requires base ReportRecord equality, then equal RuleId and RuleName, then equal AffectedIncludes
 * in a nested if, and ToNativePointer casts the stored native value to this struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 2910105310u)]
    public partial class SimScopeChangedEvent : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimScopeChangedEvent* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimScopeChangedEvent*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimScopeChangedEvent i = obj as SimScopeChangedEvent;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // The unbraced inner if makes AffectedIncludes a further requirement. Example: the
                // same rule but different AffectedIncludes fails the inner test and returns false.
                if ((ret && RuleId == i.RuleId)
                     && RuleName == i.RuleName)
                if (AffectedIncludes == i.AffectedIncludes)
                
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
