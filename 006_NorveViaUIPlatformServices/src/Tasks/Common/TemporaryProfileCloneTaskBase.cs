using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Registration;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

// ReSharper disable once CheckNamespace
namespace NorveVia.UI.Platform.Services.Tasks.Common;

/// <summary>
/// Base class for all task manager tasks that are clones of task profiles 
/// </summary>
public abstract class TemporaryProfileCloneTaskBase : TaskManagerTaskBase
{
	private const uint TemporaryProfileFlag = 1; // This profile should be deleted after stop. See TM2 prgman spec.

	protected TemporaryProfileCloneTaskBase(ProfileName profileName, ITaskManager taskManager, StatisticWrapperFactory statisticWrapperFactory, ITaskStateEventsSubscription taskStateEventsSubscription, ITaskProfile.SessionCreationDisposition sessionCreationDisposition = ITaskProfile.SessionCreationDisposition.CreateNew)  // StartTask should always create new task session after stop
		: base(CreateTemporaryTaskProfile(profileName, taskManager), statisticWrapperFactory, taskStateEventsSubscription, sessionCreationDisposition)
	{
	}

	/// <summary>
	/// This is static because the base constructor call needs the profile before the instance
	/// exists. A null taskManager therefore throws here, before the base constructor runs.
	/// </summary>
	private static ITaskProfile CreateTemporaryTaskProfile(ProfileName profileName, ITaskManager taskManager)
	{
		Guard.ArgumentIsNotNull(taskManager);

		// Passing null as the new name leaves the clone's name to the task manager. The flag marks
		// the clone as temporary, so each instance gets its own copy.
		var tempProfileName = taskManager.CloneTaskProfile_KisAdHoc(RequestInitiator, null, ProfileNameConverter.NativeNameToString(profileName), TemporaryProfileFlag);

		return tempProfileName;
	}
}
