/*
 * Wraps the native processing-error report. Equals asks the base ReportRecord comparison first,
 * then requires the same Path and ErrorCode, and ToNativePointer reinterprets the stored native
 * value as this struct's pointer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 3729544178u)]
    public partial class SimProcessingErrorReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimProcessingErrorReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimProcessingErrorReport*)GetNativeValue();
        }
        
        /// <summary>
        /// MarshalAs U1 sends the result to native callers as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimProcessingErrorReport i = obj as SimProcessingErrorReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // Path and ErrorCode are read only when base equality holds. Example: the same
                // Path but a different ErrorCode skips the block and returns false.
                if ((ret && Path == i.Path)
                     && ErrorCode == i.ErrorCode)
                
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
