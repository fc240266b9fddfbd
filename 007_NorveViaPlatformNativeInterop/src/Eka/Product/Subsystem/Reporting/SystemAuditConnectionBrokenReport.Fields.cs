// The field of SystemAuditConnectionBrokenReport (NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.cs)
// that its Equals reads and its file does not hold. The native layout gives no offset: inferred, after the
// 32-byte TargetServer text at 248; the type is the enum the reports model stores as "reason".
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public partial class SystemAuditConnectionBrokenReport
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Enums.KesSpecific.SslConnectionBrokenReason Reason
        {
            get { var value = *((global::NorveVia.Platform.NativeInterop.Enums.KesSpecific.SslConnectionBrokenReason*)((byte*)GetNativeValue() + 280)); global::System.GC.KeepAlive(this); return value; }
            set { *((global::NorveVia.Platform.NativeInterop.Enums.KesSpecific.SslConnectionBrokenReason*)((byte*)GetNativeValue() + 280)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
