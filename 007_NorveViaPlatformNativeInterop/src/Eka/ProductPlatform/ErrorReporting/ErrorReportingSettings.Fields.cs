// The constructors and fields of the error-reporting settings records (errorReportingSettings.cs,
// ErrorReportingSupportSettings.cs, ErrorReportingBetaFeedbackSettings.cs) that their Equals methods
// read and the reporting services set. The native layout gives no offsets: inferred, after the file
// list at offset 0 (a vector, 16 bytes), in the order Equals reads them (a flag byte, a 4-byte enum,
// 32-byte native texts); a derived record's fields follow its base's.
using F = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    public partial class ErrorReportingSettings
    {
        // A new native record of the runtime type's struct (the services make one and fill it).
        public ErrorReportingSettings() { }

        public bool ShouldSendSystemInfo
        {
            get => F.Flag(this, 16);
            set => F.SetFlag(this, 16, value);
        }

        public ErrorReportType ErrorReportType
        {
            get => (ErrorReportType)F.U32(this, 20);
            set => F.SetU32(this, 20, (uint)value);
        }

        public string ProblemDescription
        {
            get => F.Text(this, 24);
            set => F.SetText(this, 24, value);
        }
    }

    public partial class ErrorReportingSupportSettings
    {
        public ErrorReportingSupportSettings() { }

        public string SupportUploadUrl
        {
            get => F.Text(this, 56);
            set => F.SetText(this, 56, value);
        }

        public string SrfNumber
        {
            get => F.Text(this, 88);
            set => F.SetText(this, 88, value);
        }
    }

    public partial class ErrorReportingBetaFeedbackSettings
    {
        public ErrorReportingBetaFeedbackSettings() { }

        public string ProblemType
        {
            get => F.Text(this, 56);
            set => F.SetText(this, 56, value);
        }

        public string ProblemTitle
        {
            get => F.Text(this, 88);
            set => F.SetText(this, 88, value);
        }
    }
}
