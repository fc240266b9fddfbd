/*
 * Subclass of KumaAgentConnectorReport that adds no fields of its own. Equals only narrows the
 * accepted type and then returns the inherited comparison of ConnectorName, Url and the
 * ReportRecord state, while ToNativePointer exposes the stored value as this type's native struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 2275217029u)]
    public class KumaAgentEventProviderConnectionErrorReport : KumaAgentConnectorReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.kuma_agent.KumaAgentEventProviderConnectionErrorReport* ToNativePointer()
        {
            return (product.subsystem.reporting.kuma_agent.KumaAgentEventProviderConnectionErrorReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A plain KumaAgentConnectorReport that is not this subtype fails the as cast and
            // yields false here, even if every field matches.
            KumaAgentEventProviderConnectionErrorReport i = obj as KumaAgentEventProviderConnectionErrorReport;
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
