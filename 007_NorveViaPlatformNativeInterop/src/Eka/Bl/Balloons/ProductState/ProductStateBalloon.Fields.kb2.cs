// Field properties of the ProductStateBalloon.cs wrappers that their Equals methods compare and their callers
// read, but the file does not declare. The native layout is inferred from callers: IsOldStateBalloon holds the
// first byte, then the 4-byte State hash (ProductStateDecoder.Decode takes a UInt32) and StateId.
using System;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState
{
    public partial class ProductStateBalloon
    {
        public UInt32 State => F.U32(this, 4);
        public UInt32 StateId => F.U32(this, 8);
    }

    public partial class SilentInstallResultBalloon
    {
        public SilentInstallResult InstallResult => (SilentInstallResult)F.U32(this, 0);
    }
}
