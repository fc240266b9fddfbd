// Field property that IpmBriefState (bl.LicenseCheckDataAndIpmBriefState.cs) compares in Equals and does not declare. The native
// layout is inferred: Severity is the record's only field, at its start.
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class IpmBriefState
    {
        public LicenseStateSeverity Severity => (LicenseStateSeverity)F.U32(this, 0);
    }
}
