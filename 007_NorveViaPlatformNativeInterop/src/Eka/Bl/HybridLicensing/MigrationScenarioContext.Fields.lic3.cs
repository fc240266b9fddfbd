// The field that MigrationScenarioContext.cs compares in Equals and does not declare. The layout is inferred:
// LicenseToInstall, the Bl check record, starts the record (as the file reads it) and takes 1784 bytes (its
// last field, ProductTierId, is at 1780 in CheckInfo.ib.cs); the activation context follows it. The callers
// read its Scenario, so it is the hybrid licensing ActivationContext, a view on this record's memory.
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
    public partial class MigrationScenarioContext
    {
        public unsafe ActivationContext ActivationScenarioContext
        {
            get
            {
                var value = new ActivationContext(m_holder, F.At(this, 1784));
                System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
