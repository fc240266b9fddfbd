// The field of UpdatesFoundBalloon that its Equals reads and its file does not hold: the critical updates
// count, laid out after RecommendedUpdatesCount (offset 0) and read the same way (stored signed, exposed
// unsigned). Layout inferred: the native layout gives no offsets.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement
{
    public partial class UpdatesFoundBalloon
    {
        public unsafe uint CriticalUpdatesCount
        {
            get { int value = *(int*)((byte*)GetNativeValue() + 4); System.GC.KeepAlive(this); return (uint)value; }
            set { *(int*)((byte*)GetNativeValue() + 4) = (int)value; System.GC.KeepAlive(this); }
        }
    }
}
