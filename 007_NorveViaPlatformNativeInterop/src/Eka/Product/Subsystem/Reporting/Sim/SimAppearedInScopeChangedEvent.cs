/*
 * A SimScopeChangedEvent subtype with no added fields. Equals narrows the type and returns the
 * inherited result, which covers RuleId, RuleName and AffectedIncludes, and ToNativePointer
 * exposes this event's native struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 126411470u)]
    public class SimAppearedInScopeChangedEvent : SimScopeChangedEvent, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimAppearedInScopeChangedEvent* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimAppearedInScopeChangedEvent*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A SimDisappearedFromScopeChangedEvent fails this cast, so appear and disappear
            // events never compare equal through this method, even with identical rule data.
            SimAppearedInScopeChangedEvent i = obj as SimAppearedInScopeChangedEvent;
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
