// The field of VulnScanDetectReport (VulnScanDetectReport.cs) that its Equals reads and its file does not hold: the detected
// record, held inside this report right after the ReportRecord fields (at 88, as ReportRecordsListTypes.cs reads it;
// inferred). The view shares this report's holder.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class VulnScanDetectReport
    {
        public unsafe Vulnerability Detect
        {
            get { var value = new Vulnerability(m_holder, (byte*)GetNativeValue() + 88); global::System.GC.KeepAlive(this); return value; }
        }
    }
}
