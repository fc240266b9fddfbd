/*
 * Wraps a native audit-mode operation report that holds file and registry details side by side.
 * Equals chains three nested if statements that together demand equal base ReportRecord state,
 * ModificationType, RuleId, RuleName, FileName, ObjectType, the registry key and value names,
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
    
    [NativeStructInfo(Id = 686716506u)]
    public partial class SimAuditModeOperationReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimAuditModeOperationReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimAuditModeOperationReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimAuditModeOperationReport i = obj as SimAuditModeOperationReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // Each unbraced if nests in the one above, so all twelve tests must pass, and User
                // goes through its own Equals rather than ==. Example: reports equal everywhere
                // except NewRegistryKeyName clear the first two ifs, fail the third, and end at
                // return false.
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
