// The IsAccepted that AgreementIdAcceptance.cs compares in Equals and does not declare. The native layout
// gives no offsets: inferred, a one-byte flag after the 32-byte Type text at 0, as the Bl record of the same
// name (054 Eka/Bl/AgreementIdAcceptance.cs) lays its fields out.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class AgreementIdAcceptance
    {
        public unsafe bool IsAccepted
        {
            get { var value = *((byte*)GetNativeValue() + 32) != 0; System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 32) = value ? (byte)1 : (byte)0; System.GC.KeepAlive(this); }
        }
    }
}
