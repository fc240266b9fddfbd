// Stand-in for the native product: each task's native name is a constant of the native object
// model, which the product's native host gives and these machines do not have.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop
{
    public partial class PragueTaskIdConverter
    {
        /// <summary>
        /// The native name of the task, a null-terminated string of the native object model.
        /// </summary>
        private static unsafe sbyte* GetNativeName(PragueTaskId taskId)
        {
            throw NativeObjectCall.Absent();
        }
    }
}
