/*
 * Decides whether a live scan task is permitted under policy task-control settings, with an
 * exemption for temporary tasks of one profile.
 */
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Scan.Common
{
    public static class LiveScanTaskExtensions
    {
        public static bool IsAllowedByPolicyTask(this LiveScanTask task, TaskControl taskControlSettings)
        {
            Guard.ArgumentIsNotNull(task);
            Guard.ArgumentIsNotNull(taskControlSettings);

            // A temporary DerategScan task is allowed without consulting taskControlSettings. Any
            // other task is decided by IsTaskAllowedByPolicy from its group-task flag.
            return IsPolicyIgnoringTask(task) || taskControlSettings.IsTaskAllowedByPolicy(task.IsGroupTask);
        }

        private static bool IsPolicyIgnoringTask(this LiveScanTask task) =>
            task.ProfileName == ProfileName.DerategScan && task.IsTemporary;//Deratization temporary tasks should be visible independent of policy
    }
}
