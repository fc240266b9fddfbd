/*
 * The disappearance counterpart of SimAppearedInScopeChangedEvent, deriving from
 * SimScopeChangedEvent without new fields. Equals narrows the type and returns the inherited
 * RuleId, RuleName and AffectedIncludes comparison, and ToNativePointer casts to this event's
 * native struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 1574277448u)]
    public class SimDisappearedFromScopeChangedEvent : SimScopeChangedEvent, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimDisappearedFromScopeChangedEvent* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimDisappearedFromScopeChangedEvent*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimDisappearedFromScopeChangedEvent i = obj as SimDisappearedFromScopeChangedEvent;
            if (i == null)
            {
                return false;
            }
            
            {
                // ret carries the whole verdict. The KeepAlive calls below run whatever its value,
                // so a false result also keeps this and obj reachable until here.
                var ret = base.Equals(i);
                
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                GC.KeepAlive(this);
                return ret;
            }
            
        }
        
        
    }
}
