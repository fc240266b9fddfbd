// The fields that reportFile.cs compares in Equals and does not declare. The native layout is inferred
// from callers: the fields follow Type (a 4-byte number at 0) in the order Equals names them (a 32-byte
// text, 8-byte sizes, an 8-byte time in Unix seconds).
using System;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    public partial class ReportFile
    {
        public string Path => F.Text(this, 8);
        public ulong Size => F.U64(this, 40);
        public ulong PackSize => F.U64(this, 48);
        public DateTime ModifiedTime => F.Time(this, 56);
    }
}
