/*
 * Extension helpers for task sessions and task states. TryGetStatistics fills a caller-supplied
 * statistics struct and logs how the call went. The predicates classify a TaskState from its State
 * and Reason values, and several build on others: IsStopped uses IsFinished, IsCompleted and
 * IsFailed.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;

namespace NorveVia.UI.Platform.Services.Tasks.Common;

public static class TaskSessionExtensions
{
	/// <summary>
	/// Tries to get statistics for the task
	/// </summary>
	/// <returns>Statistics structure is filled with values if succeeded. Nothing otherwise.</returns>
	public static bool TryGetStatistics(this ITaskSession? taskSession, EkaStruct statStruct, string taskProfile)
	{
		Guard.ArgumentIsNotNull(statStruct);

		if (taskSession == null)
		{
			Tracer.TraceWarning($"taskSession is empty. Can't get {statStruct.GetType().Name} for {taskProfile}");
			return false;
		}

		// The session fills statStruct in place, so on false its contents should not be relied on.
		var result = taskSession.GetStatistics(statStruct);

		if (result)
		{
			Tracer.TraceDebug($"Got statistics for {taskProfile}");
		}
		else
		{
			Tracer.TraceError($"Can't get {statStruct.GetType().Name} for {taskProfile}");
		}

		return result;
	}

	public static string ToTrace(this TaskState state)
	{
		return $"[State = {state.State}; Reason = {state.Reason}; ResultCode = {state.ResultCode}]";
	}

	public static bool IsNeverRun(this TaskState state)
	{
		return state.Reason == TaskStateReason.NeverRun;
	}

	/// <summary>
	/// The NeverRun check runs first, so a never-run task in any State is not running. Otherwise
	/// every state except Paused and Stopped counts as running, including Stopping.
	/// </summary>
	public static bool IsRunning(this TaskState state)
	{
		if (state.IsNeverRun())
		{
			return false;
		}

		return state.State != TaskExecutionState.Paused &&
			   state.State != TaskExecutionState.Stopped;
	}

	public static bool IsPaused(this TaskState state)
	{
		return state.State == TaskExecutionState.Paused;
	}

	public static bool IsStopping(this TaskState state)
	{
		return state.State == TaskExecutionState.Stopping;
	}

	public static bool IsFinished(this TaskState state)
	{
		return state.State == TaskExecutionState.Stopped && state.Reason != TaskStateReason.NeverRun; // state is NeverRun for tasks in Finished state if the task has never run
	}

	public static bool IsCompleted(this TaskState state)
	{
		return state.Reason == TaskStateReason.Completed;
	}

	public static bool IsFailed(this TaskState state)
	{
		return state.Reason == TaskStateReason.Failed;
	}

	/// <summary>
	/// Finished with a reason other than Completed or Failed. For example, State Stopped with
	/// Reason Completed is finished but not stopped.
	/// </summary>
	public static bool IsStopped(this TaskState state)
	{
		return state.IsFinished() && !state.IsCompleted() && !state.IsFailed();
	}

	/// <summary>
	/// Declared last but set by the static initializer before any method here first uses it.
	/// </summary>
	private static readonly ComponentTracer Tracer = ComponentTracer.Get("TM2Task");
}
