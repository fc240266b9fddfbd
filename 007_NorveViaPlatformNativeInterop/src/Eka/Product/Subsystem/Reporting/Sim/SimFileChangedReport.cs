/*
 * Wraps the native report of a file change, including content hashes. Equals requires base
 * ReportRecord equality and matching ModificationType, RuleId, RuleName, FileName, ProcessName,
 * Md5, Sha256, User and NewFileName, spread across three nested ifs. ToNativePointer casts the
 * stored native value to the native struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 749871580u)]
    public partial class SimFileChangedReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimFileChangedReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimFileChangedReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimFileChangedReport i = obj as SimFileChangedReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // All ten tests must pass because each unbraced if nests in the previous one, and
                // User goes through its own Equals. Example: two reports identical except for
                // Sha256 fail the middle if, never test NewFileName, and return false.
                if ((ret && ModificationType == i.ModificationType)
                     && RuleId == i.RuleId)
                if ((((((RuleName == i.RuleName)
                            && FileName == i.FileName)
                           && ProcessName == i.ProcessName)
                          && Md5 == i.Md5)
                         && Sha256 == i.Sha256)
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
