// The fields of the records in HypervisorUnavailableUiNotification.cs that their Equals reads and their file does not hold.
// The native layout gives no offsets: inferred, laid out after the fields the file reads, in the order the
// code names them; the types follow the names (flags bool, texts 32 bytes, ids and counts 4-byte values)
// and the enums the code names.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class HypervisorUnavailableUiNotification
    {
        public unsafe HypervisorSupportState HypervisorSupportState
        {
            get { var value = *((HypervisorSupportState*)((byte*)GetNativeValue() + 0)); global::System.GC.KeepAlive(this); return value; }
            set { *((HypervisorSupportState*)((byte*)GetNativeValue() + 0)) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
