/*
 * Builds a task base whose profile is fetched from the task manager by name instead of being
 * passed in. The profile lookup runs inside the base-constructor call. The profile is then handed
 * to TaskManagerTaskBase together with the statistic factory, the state-events subscription and
 * the session disposition, which defaults to SharedSession.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.UI.Platform.Services.Tasks.Common
{
    public abstract class PersistentProfileTaskBase : TaskManagerTaskBase
    {
        protected PersistentProfileTaskBase(
            ProfileName profileName, 
            ITaskManager taskManager, 
            StatisticWrapperFactory statisticWrapperFactory,
            ITaskStateEventsSubscription taskStateEventsSubscription,
            ITaskProfile.SessionCreationDisposition sessionCreationDisposition = ITaskProfile.SessionCreationDisposition.SharedSession
            )
            : base(
                CreatePersistentProfile(profileName, taskManager), 
                statisticWrapperFactory, 
                taskStateEventsSubscription,
                sessionCreationDisposition)
        {
        }

        /// <summary>
        /// Static because it must run as an argument to the base constructor, before any instance
        /// code. The profile name is converted to its string form for GetTaskProfile.
        /// </summary>
        private static ITaskProfile CreatePersistentProfile(ProfileName profileName, ITaskManager taskManager)
        {
            // The task manager is checked here, before the base constructor receives anything.
            Guard.ArgumentIsNotNull(taskManager);
            return taskManager.GetTaskProfile(ProfileNameConverter.NativeNameToString(profileName));
        }
    }
}
