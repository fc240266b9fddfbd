/*
 * Makes the server connection error report a KumaAgentConnectionReport subtype that adds no
 * compared fields. Equals checks only that obj is this type and then defers to the base
 * comparison, and ToNativePointer casts the stored native value to the matching native struct
 * pointer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KumaAgent
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 1691931646u)]
    public class KumaAgentServerConnectionErrorReport : KumaAgentConnectionReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.kuma_agent.KumaAgentServerConnectionErrorReport* ToNativePointer()
        {
            return (product.subsystem.reporting.kuma_agent.KumaAgentServerConnectionErrorReport*)GetNativeValue();
        }
        
        /// <summary>
        /// MarshalAs U1 makes the bool cross into native code as a single byte rather than the
        /// default four-byte form.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            KumaAgentServerConnectionErrorReport i = obj as KumaAgentServerConnectionErrorReport;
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
