// The field of the records in Eka.Product.Subsystem.Reporting.Sim.cs that their Equals reads and their file
// does not hold. The native layout gives no offset: inferred, a 4-byte value just before RuleName (at 28),
// as the Equals compares it first; the type follows the other Sim records' ModificationType.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    public partial class SimOperationNotBlockedReport
    {
        public unsafe uint ModificationType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 24)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 24)) = value; global::System.GC.KeepAlive(this); }
        }
    }

    public partial class SimOperationNotBlockedForTrustedUserReport
    {
        public unsafe uint ModificationType
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 24)); global::System.GC.KeepAlive(this); return value; }
            set { *((uint*)((byte*)GetNativeValue() + 24)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
