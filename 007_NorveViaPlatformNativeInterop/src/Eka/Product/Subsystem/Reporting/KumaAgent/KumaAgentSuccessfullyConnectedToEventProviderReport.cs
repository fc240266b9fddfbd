/*
 * Represents a successful connection to an event provider as a KumaAgentConnectorReport subtype
 * with no fields of its own. Two instances compare equal exactly when both are this type and the
 * inherited ConnectorName, Url and ReportRecord checks pass.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 1201417577u)]
    public class KumaAgentSuccessfullyConnectedToEventProviderReport : KumaAgentConnectorReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.kuma_agent.KumaAgentSuccessfullyConnectedToEventProviderReport* ToNativePointer()
        {
            return (product.subsystem.reporting.kuma_agent.KumaAgentSuccessfullyConnectedToEventProviderReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The as cast admits this type and its subclasses and turns anything else into null,
            // which the next check maps to false.
            KumaAgentSuccessfullyConnectedToEventProviderReport i = obj as KumaAgentSuccessfullyConnectedToEventProviderReport;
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
