/*
 * Wraps the native report of a blocked registry change. Through three nested ifs, Equals requires
 * base ReportRecord equality, ModificationType and RuleId, then RuleName, ObjectType,
 * RegistryKeyName, RegistryValueName, ProcessName and User, then NewRegistryKeyName.
 * ToNativePointer casts the stored native value to the native struct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    
    [NativeStructInfo(Id = 180472262u)]
    public partial class SimRegistryChangeBlockedReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.sim.SimRegistryChangeBlockedReport* ToNativePointer()
        {
            return (product.subsystem.reporting.sim.SimRegistryChangeBlockedReport*)GetNativeValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimRegistryChangeBlockedReport i = obj as SimRegistryChangeBlockedReport;
            if (i == null)
            {
                return false;
            }
            
            {
                var ret = base.Equals(i);
                // Control reaches return true only when all ten tests pass, because each unbraced
                // if nests in the one before, and User uses its own Equals. Example: otherwise
                // identical reports with different RegistryValueName fail the middle if and return
                // false.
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
