/*
 * Lets an integrity check scan task be tested against the policy task control settings, based on
 * whether the task is a group task; both arguments are guarded before use.
 */
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Services.Scan.Common
{
    public static class IntegrityCheckScanTaskExtensions
    {
        public static bool IsAllowedByPolicyTask(this IntegrityCheckScanTask task, TaskControl taskControlSettings)
        {
            Guard.ArgumentIsNotNull<IntegrityCheckScanTask>(task, (string) null, nameof (task));
            Guard.ArgumentIsNotNull<TaskControl>(taskControlSettings, (string) null, nameof (taskControlSettings));
            // The decision rests only on the task's IsGroupTask flag; the settings object does the
            // actual check.
            return taskControlSettings.IsTaskAllowedByPolicy(task.IsGroupTask);
        }
    }
}
