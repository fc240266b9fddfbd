// The field of EncryptionBalloon that its Equals and the balloon's callers read and its file does not hold:
// which message to show, laid out after the vault name (offset 0, a 32-byte string). Layout inferred: the
// native layout gives no offsets.
namespace NorveVia.Platform.NativeInterop.Eka.Pure.Balloons
{
    public partial class EncryptionBalloon
    {
        public unsafe EncryptionMessage Message
        {
            get { EncryptionMessage value = (EncryptionMessage)(*(uint*)((byte*)GetNativeValue() + 32)); System.GC.KeepAlive(this); return value; }
            set { *(uint*)((byte*)GetNativeValue() + 32) = (uint)value; System.GC.KeepAlive(this); }
        }
    }
}
