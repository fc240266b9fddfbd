/*
 * Gives a native-backed report record value equality and typed native access. Equals needs the
 * inherited ReportRecord comparison plus equal ConnectorName and Url, and ToNativePointer
 * reinterprets the stored native value as the matching native struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 3209754580u)]
    public partial class KumaAgentConnectorReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.kuma_agent.KumaAgentConnectorReport* ToNativePointer()
        {
            return (product.subsystem.reporting.kuma_agent.KumaAgentConnectorReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            KumaAgentConnectorReport i = obj as KumaAgentConnectorReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // The && chain reads the fields only after base.Equals agrees, and a mismatch on
                // any of them falls through to return false.
                if ((ret && ConnectorName == i.ConnectorName)
                     && Url == i.Url)
                
                {
                    
                    // GC.KeepAlive holds both this and obj reachable up to this point on the
                    // success path.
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
