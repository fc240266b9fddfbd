using System;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;

namespace NorveVia.UI.Platform.Services.Tasks.Common;

/// <summary>
/// Event argument for Task state changed event
/// </summary>
public sealed class TaskStateChangedEventArgs : EventArgs
{
	/// <summary>
	/// Both values are fixed here. SessionId tells handlers which session of the task this state
	/// belongs to.
	/// </summary>
	public TaskStateChangedEventArgs(TaskState state, uint sessionId)
	{
		State = state;
		SessionId = sessionId;
	}

	/// <summary>
	/// Task state
	/// </summary>
	public TaskState State { get; }

	/// <summary>
	/// Task session id
	/// </summary>
	public uint SessionId { get; }
}
