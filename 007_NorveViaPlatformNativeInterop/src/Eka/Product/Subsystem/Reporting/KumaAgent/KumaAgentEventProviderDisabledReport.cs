/*
 * Wraps the native disabled-provider report as a KumaAgentConnectorReport subtype without extra
 * fields. Equality is decided by the inherited checks once the type matches, and ToNativePointer
 * casts the stored native value to this type's struct pointer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 1057142856u)]
    public class KumaAgentEventProviderDisabledReport : KumaAgentConnectorReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.kuma_agent.KumaAgentEventProviderDisabledReport* ToNativePointer()
        {
            return (product.subsystem.reporting.kuma_agent.KumaAgentEventProviderDisabledReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            KumaAgentEventProviderDisabledReport i = obj as KumaAgentEventProviderDisabledReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                
                // Unlike the base class, these KeepAlive calls run whether ret is true or false,
                // holding this and obj reachable until the result is returned.
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                GC.KeepAlive(this);
                return ret;
            }
            
        }
        
        
    }
}
