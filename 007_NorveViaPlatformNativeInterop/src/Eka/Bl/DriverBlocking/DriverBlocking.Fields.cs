// Field properties that DriverBlocking.cs compares in Equals and does not declare. The native layout is
// inferred from callers: fields follow in the order Equals names them (4-byte numbers, an 8-byte
// time, 32-byte text fields).
using System;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriverBlocking
{
    public partial class DriverBlocking
    {
        public DriverType DriverType => (DriverType)F.U32(this, 0);
        public BlockingType BlockingType => (BlockingType)F.U32(this, 4);
        public DateTime Timestamp => F.Time(this, 8);
        public string ImagePath => F.Text(this, 16);
        public string ObjectPath => F.Text(this, 48);
        public UInt32 OurPid => F.U32(this, 80);
        public UInt32 Pid => F.U32(this, 84);
    }
}
