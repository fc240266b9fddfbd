// The fields of TaskDescriptor that its Equals reads besides Name. The layout is inferred, as the V2
// TaskSessionDescriptor lays out the same record (task name and type as two 32-byte texts, then the
// session id).
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager
{
    public partial class TaskDescriptor
    {
        public unsafe string Type
        {
            get
            {
                string __retres = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)this.GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return __retres;
            }
        }

        public unsafe uint SessionId
        {
            get
            {
                uint __retres = *(uint*)((byte*)this.GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return __retres;
            }
        }
    }
}
