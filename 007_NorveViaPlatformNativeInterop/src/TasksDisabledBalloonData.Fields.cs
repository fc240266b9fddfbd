// The field of TasksDisabledBalloonData that its Equals reads and its file does not hold: the highest severity
// among the disabled tasks, four bytes at offset 0 (layout inferred: the native layout gives no offsets).
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class TasksDisabledBalloonData
    {
        public unsafe DisabledTasksSeverity DisabledTasksMaxSeverity
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 0)); System.GC.KeepAlive(this); return (DisabledTasksSeverity)value; }
        }
    }
}
