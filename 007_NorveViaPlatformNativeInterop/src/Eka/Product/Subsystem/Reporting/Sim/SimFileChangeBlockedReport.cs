/*
 * Wraps the native report of a blocked file change. Equals requires base ReportRecord equality,
 * then ModificationType and RuleId, then RuleName, FileName, ProcessName and User, then
 * NewFileName, with each group in its own nested if. ToNativePointer gives unsafe callers the
 * typed native struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 1342928746u)]
    public partial class SimFileChangeBlockedReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimFileChangeBlockedReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimFileChangeBlockedReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimFileChangeBlockedReport i = obj as SimFileChangeBlockedReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // The three unbraced ifs nest, so reaching return true needs all eight tests, and
                // User is compared with its own Equals rather than ==. Example: reports that
                // differ only in NewFileName clear the first two ifs and fail the last one.
                if ((ret && ModificationType == i.ModificationType)
                     && RuleId == i.RuleId)
                if ((((RuleName == i.RuleName)
                        && FileName == i.FileName)
                       && ProcessName == i.ProcessName)
                      && User.Equals(i.User))
                if (NewFileName == i.NewFileName)
                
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
