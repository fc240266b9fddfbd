// The entry points that the task manager's configuration and schedule records (TaskManager/V2) call
// under the names NativeModule.IsSet, CopyStruct, AreEqual and Assign*: the optional-struct slots are
// the ones Module1.Optional.cs reads (absh, rpo, AreOptionalStructsEqual); writing into a native
// record is a stand-in for the native product, which these machines do not have.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSet(eka.AnyStructPtr* p0) => absh((global::NativeLayouts.NativeObject*)p0);

    internal static unsafe global::NorveVia.Platform.NativeInterop.Details.EkaStruct CopyStruct(eka.AnyStructPtr* p0) => rpo((global::NativeLayouts.NativeObject*)p0);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqual(eka.AnyStructPtr* first, eka.AnyStructPtr* second) =>
        AreOptionalStructsEqual((global::NativeLayouts.NativeObject*)first, (global::NativeLayouts.NativeObject*)second);

    internal static unsafe void AssignStruct(eka.AnyStructPtr* target, global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        throw new NotSupportedException("Writing a native record needs the native product.");
    }

    internal static unsafe void AssignTaskSchedule(app_core.task_manager.v2.schedule.TaskSchedule* target, app_core.task_manager.v2.schedule.TaskSchedule* source)
    {
        throw new NotSupportedException("Writing a native record needs the native product.");
    }

    internal static unsafe void AssignCredentials(app_core.task_manager.v2.Credentials* target, app_core.task_manager.v2.Credentials* source)
    {
        throw new NotSupportedException("Writing a native record needs the native product.");
    }

    internal static unsafe void AssignCredentialsStore(eka.CredentialsStore* target, app_core.task_manager.v2.Credentials* source)
    {
        throw new NotSupportedException("Writing a native record needs the native product.");
    }
}
