/*
 * Wraps the native trusted-user operation report, which carries both file and registry details.
 * Equals runs the same twelve tests as SimAuditModeOperationReport: base ReportRecord state,
 * ModificationType, RuleId, RuleName, FileName, ObjectType, RegistryKeyName, RegistryValueName,
 * ProcessName, User, NewFileName and NewRegistryKeyName. ToNativePointer casts the stored native
 * value to the native struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 371435594u)]
    public partial class SimTrustedUserOperationReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimTrustedUserOperationReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimTrustedUserOperationReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimTrustedUserOperationReport i = obj as SimTrustedUserOperationReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // The three unbraced ifs nest, so one mismatch anywhere skips return true, and
                // User goes through its own Equals. Example: two reports equal except for FileName
                // fail the middle if and never reach the NewRegistryKeyName test.
                if ((ret && ModificationType == i.ModificationType)
                     && RuleId == i.RuleId)
                if ((((((((RuleName == i.RuleName)
                                && FileName == i.FileName)
                             && ObjectType == i.ObjectType)
                            && RegistryKeyName == i.RegistryKeyName)
                           && RegistryValueName == i.RegistryValueName)
                          && ProcessName == i.ProcessName)
                         && User.Equals(i.User))
                        && NewFileName == i.NewFileName)
                if (NewRegistryKeyName == i.NewRegistryKeyName)
                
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
