/*
 * Reads and applies the run-as identity used by a task.
 */
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface ITaskRunAsSettings
{
    TaskRunAs GetRunAs();
    void Apply(TaskRunAs runAs);
}

} // NorveVia.UI.Platform.Services.Settings
