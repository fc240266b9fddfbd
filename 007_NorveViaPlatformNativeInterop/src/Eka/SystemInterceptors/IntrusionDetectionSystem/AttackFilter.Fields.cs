// The fields that AttackFilter's Equals (AttackFilter.cs) compares and its file does not hold.
// The layout is inferred, not known: the attack id (a 4-byte value, as the filter's callers cast it) at 0,
// then the action (this namespace's 4-byte Action) at 4, in the order the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem
{
    public partial class AttackFilter
    {
        public unsafe uint AttackId
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 0);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 0) = value;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe Action Action
        {
            get
            {
                Action value = *(Action*)((byte*)GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(Action*)((byte*)GetNativeValue() + 4) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
