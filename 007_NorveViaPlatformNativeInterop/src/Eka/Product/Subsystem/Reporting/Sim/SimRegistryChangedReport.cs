/*
 * Wraps the native registry-change report. Equals compares the same fields as
 * SimRegistryChangeBlockedReport, spread over three nested ifs: base ReportRecord state,
 * ModificationType, RuleId, RuleName, ObjectType, RegistryKeyName, RegistryValueName, ProcessName,
 * User and NewRegistryKeyName. ToNativePointer reinterprets the stored native value as this
 * struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 1282616700u)]
    public partial class SimRegistryChangedReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimRegistryChangedReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimRegistryChangedReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimRegistryChangedReport i = obj as SimRegistryChangedReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // Reaching return true needs every test to hold, and User is compared with its own
                // Equals rather than ==. Example: reports that match except for ProcessName clear
                // the first if, fail the second, skip the NewRegistryKeyName check, and end at
                // return false.
                if ((ret && ModificationType == i.ModificationType)
                     && RuleId == i.RuleId)
                if ((((((RuleName == i.RuleName)
                           && ObjectType == i.ObjectType)
                          && RegistryKeyName == i.RegistryKeyName)
                         && RegistryValueName == i.RegistryValueName)
                        && ProcessName == i.ProcessName)
                        && User.Equals(i.User))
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
