// The field of MalwareScanDetectReport (9b1d5023-45ee-404f-bbd7-f89217bd41f9.cs) that its Equals reads and its file does not hold: the detected
// record, held inside this report right after the ReportRecord fields (at 88, as VulnScanDetectReport holds its Vulnerability;
// inferred). The view shares this report's holder.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class MalwareScanDetectReport
    {
        public unsafe Malware Detect
        {
            get { var value = new Malware(m_holder, (byte*)GetNativeValue() + 88); global::System.GC.KeepAlive(this); return value; }
        }
    }
}
