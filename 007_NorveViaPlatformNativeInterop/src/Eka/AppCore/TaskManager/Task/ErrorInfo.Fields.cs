namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task
{
    /// <summary>
    /// The field of app_core::task_manager::task::ErrorInfo that ErrorInfo.cs compares and does not declare.
    /// The layout is inferred from the callers: the native text follows the 4-byte ResultCode at offset 8.
    /// </summary>
    public partial class ErrorInfo
    {
        public unsafe string DebugInfo
        {
            get
            {
                string result = global::Module1.ReadNativeTextString((global::NativeLayouts.types.NativeTextBuffer*)((byte*)this.GetNativeValue() + 8));
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
