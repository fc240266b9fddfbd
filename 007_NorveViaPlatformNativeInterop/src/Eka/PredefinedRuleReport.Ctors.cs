using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.LogInspector;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.LogInspector
{
    // The constructors of the log inspector report wrappers, in the form of ReportRecord.Ctors.cs,
    // and the two fields that PredefinedRuleReport.Equals reads. The offsets are inferred as in
    // ReportRecord.Fields.cs: after the ReportRecord fields (which end at 88), a 32-byte native
    // text, then a four-byte enum.

    public partial class PredefinedRuleReport
    {
        internal PredefinedRuleReport(IStructHolder holder) : base(holder, 1876123915U) { }
        internal unsafe PredefinedRuleReport(IStructHolder owner, void* pointer) : base(owner, pointer, 1876123915U) { }
        protected unsafe PredefinedRuleReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected PredefinedRuleReport(IStructHolder holder, UInt32 id) : base(holder, id) { }

        public String EventData => ReportFields.Text(this, 88);
        public PredefinedReportType ReportType => (PredefinedReportType)ReportFields.U32(this, 120);
    }

    public partial class DetectedBruteForceReport
    {
        internal DetectedBruteForceReport(IStructHolder holder) : base(holder, 88875504U) { }
        internal unsafe DetectedBruteForceReport(IStructHolder owner, void* pointer) : base(owner, pointer, 88875504U) { }
        protected unsafe DetectedBruteForceReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected DetectedBruteForceReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class DetectedChangesPrivilegedAdmGroupReport
    {
        internal DetectedChangesPrivilegedAdmGroupReport(IStructHolder holder) : base(holder, 2033580481U) { }
        internal unsafe DetectedChangesPrivilegedAdmGroupReport(IStructHolder owner, void* pointer) : base(owner, pointer, 2033580481U) { }
        protected unsafe DetectedChangesPrivilegedAdmGroupReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected DetectedChangesPrivilegedAdmGroupReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class DetectedExplicitCredentialsReport
    {
        internal DetectedExplicitCredentialsReport(IStructHolder holder) : base(holder, 3645125047U) { }
        internal unsafe DetectedExplicitCredentialsReport(IStructHolder owner, void* pointer) : base(owner, pointer, 3645125047U) { }
        protected unsafe DetectedExplicitCredentialsReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected DetectedExplicitCredentialsReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class DetectedNetworkLogonSessionReport
    {
        internal DetectedNetworkLogonSessionReport(IStructHolder holder) : base(holder, 2716975439U) { }
        internal unsafe DetectedNetworkLogonSessionReport(IStructHolder owner, void* pointer) : base(owner, pointer, 2716975439U) { }
        protected unsafe DetectedNetworkLogonSessionReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected DetectedNetworkLogonSessionReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class DetectedNewServiceInstalledReport
    {
        internal DetectedNewServiceInstalledReport(IStructHolder holder) : base(holder, 2627039174U) { }
        internal unsafe DetectedNewServiceInstalledReport(IStructHolder owner, void* pointer) : base(owner, pointer, 2627039174U) { }
        protected unsafe DetectedNewServiceInstalledReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected DetectedNewServiceInstalledReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class DetectedPossibleKerberosForgedReport
    {
        internal DetectedPossibleKerberosForgedReport(IStructHolder holder) : base(holder, 1605775683U) { }
        internal unsafe DetectedPossibleKerberosForgedReport(IStructHolder owner, void* pointer) : base(owner, pointer, 1605775683U) { }
        protected unsafe DetectedPossibleKerberosForgedReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected DetectedPossibleKerberosForgedReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class DetectedWindowsEventLogAbuseReport
    {
        internal DetectedWindowsEventLogAbuseReport(IStructHolder holder) : base(holder, 3420632904U) { }
        internal unsafe DetectedWindowsEventLogAbuseReport(IStructHolder owner, void* pointer) : base(owner, pointer, 3420632904U) { }
        protected unsafe DetectedWindowsEventLogAbuseReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected DetectedWindowsEventLogAbuseReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }
}
