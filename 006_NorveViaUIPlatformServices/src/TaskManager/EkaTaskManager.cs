/*
 * Wraps a task manager and two task-event subscription interfaces, all fetched from a remote
 * service locator that is resolved from the Unity container. Every member forwards its call and
 * arguments unchanged and returns the inner result, so this class keeps no state of its own beyond
 * the three references. The subscription members are explicit interface implementations, so
 * callers reach them only through a reference typed as the matching subscription interface.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.IoC;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Common;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using RequestInformation = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestInformation;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.UI.Platform.Services.TaskManager
{
	/// <summary>
	/// Eka Task Manager wrapper
	/// </summary>
	public sealed class EkaTaskManager : IEkaTaskManager
	{
		/// <summary>
		/// Assigned once in the constructor and never replaced; every task-manager call on this
		/// wrapper goes to this instance.
		/// </summary>
		private readonly ITaskManager _tm;
		private readonly ITaskStateEventsSubscription _taskStateEvents;
		private readonly ITaskConfigurationEventsSubscription _taskConfigurationEvents;

		public EkaTaskManager(IUnityContainer container)
		{
			// The task manager is requested with a fixed numeric argument, while the two
			// subscription interfaces below are requested without one; each line resolves the
			// locator from the container again.
			_tm = container.Resolve<IRemoteServiceLocator>().GetInterface<ITaskManager>(5011370u);
			_taskStateEvents = container.Resolve<IRemoteServiceLocator>().GetInterface<ITaskStateEventsSubscription>();
			_taskConfigurationEvents = container.Resolve<IRemoteServiceLocator>().GetInterface<ITaskConfigurationEventsSubscription>();
		}

		public bool Activate() => _tm.Activate();
		/// <summary>
		/// The new profile name may be null; the temporary-clone task base passes null here
		/// together with the flag value 1.
		/// </summary>
		public ITaskProfile CloneTaskProfile_KisAdHoc(RequestInitiator initiator, string? newProfileName, string existingProfileName, uint creationFlags) => _tm.CloneTaskProfile_KisAdHoc(initiator, newProfileName, existingProfileName, creationFlags);
		public ITaskProfile? CreateTaskProfile(RequestInitiator initiator, string name, string type, uint creationFlags) => _tm.CreateTaskProfile(initiator, name, type, creationFlags);
		public bool Deactivate() => _tm.Deactivate();
		public bool DeleteTaskProfile(RequestInitiator initiator, string name) => _tm.DeleteTaskProfile(initiator, name);
		public bool DisableTaskPolicy(RequestInitiator initiator) => _tm.DisableTaskPolicy(initiator);
		/// <summary>
		/// Dispose forwards to the task manager only; the two subscription references are not
		/// touched.
		/// </summary>
		public void Dispose() => _tm.Dispose();
		public bool EnableTaskPolicy(RequestInitiator initiator) => _tm.EnableTaskPolicy(initiator);
		public IList<string> GetTaskNames(string type) => _tm.GetTaskNames(type);
		public TaskPolicy GetTaskPolicy(string taskType, RequestInformation requestInformation) => _tm.GetTaskPolicy(taskType, requestInformation);
		public ITaskProfile? GetTaskProfile(string name) => _tm.GetTaskProfile(name);
		public ITaskType? GetTaskType(string type) => _tm.GetTaskType(type);
		public IList<string> GetTaskTypes() => _tm.GetTaskTypes();
		public T QueryInterface<T>() => _tm.QueryInterface<T>();
		public bool RemoveTaskPolicy(RequestInitiator initiator, string taskType) => _tm.RemoveTaskPolicy(initiator, taskType);
		public bool SetTaskPolicy(RequestInitiator initiator, string taskType, TaskPolicy policy) => _tm.SetTaskPolicy(initiator, taskType, policy);
		/// <summary>
		/// Explicit implementation: these subscription calls are not visible on an
		/// EkaTaskManager-typed reference, only through ITaskStateEventsSubscription.
		/// </summary>
		TaskStateEvents ITaskStateEventsSubscription.Subscribe() => _taskStateEvents.Subscribe();
		TaskStateEvents ITaskStateEventsSubscription.SubscribeOnTaskEvents(string taskName) => _taskStateEvents.SubscribeOnTaskEvents(taskName);
		bool ITaskStateEventsSubscription.SubscribeOnTaskTypeEvents(string taskType, ITaskStateEvents handler) => _taskStateEvents.SubscribeOnTaskTypeEvents( taskType, handler);
		/// <summary>
		/// Same explicit pattern for configuration events; the parameter here is a profile name,
		/// not a task name.
		/// </summary>
		TaskConfigurationEvents ITaskConfigurationEventsSubscription.SubscribeOnTaskEvents(string profileName) => _taskConfigurationEvents.SubscribeOnTaskEvents(profileName);
		TaskConfigurationEvents ITaskConfigurationEventsSubscription.Subscribe() => _taskConfigurationEvents.Subscribe();
	}
}
