/*
 * Extends KumaAgentConnectorReport with a telemetry gap record. Equals requires the inherited
 * checks, equal ConnectionLostDate and ConnectionRestoredDate, and equal LostLogs, while
 * ToNativePointer gives unsafe callers the native struct view.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 1808326678u)]
    public partial class KumaAgentEventProviderTelemetryGapReport : KumaAgentConnectorReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.kuma_agent.KumaAgentEventProviderTelemetryGapReport* ToNativePointer()
        {
            return (product.subsystem.reporting.kuma_agent.KumaAgentEventProviderTelemetryGapReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            KumaAgentEventProviderTelemetryGapReport i = obj as KumaAgentEventProviderTelemetryGapReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // The unbraced second if nests inside the first, so both must pass to reach return
                // true. Example: two reports with matching base fields and dates but different
                // LostLogs pass the outer test, fail the inner one, and end at return false.
                if ((ret && ConnectionLostDate == i.ConnectionLostDate)
                     && ConnectionRestoredDate == i.ConnectionRestoredDate)
                if (LostLogs == i.LostLogs)
                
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
