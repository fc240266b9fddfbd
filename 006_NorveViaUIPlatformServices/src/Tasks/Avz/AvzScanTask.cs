/*
 * Abstract base for AVZ tasks on a persistent task profile. Each start method wraps its arguments
 * in an AvzScanSettingsChangeRequest and hands it to the base StartAsync, which applies it to the
 * task settings. Statistics are read through a wrapper typed for AVZ scan statistics.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Registration;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AvzFacade;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using NorveVia.UI.Platform.Services.Tasks.Common;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.UI.Platform.Services.Tasks.Avz;

public abstract class AvzScanTask : PersistentProfileTaskBase, IAvzScanTask
{
	/// <summary>
	/// Sessions default to UseOld; subclasses can pass another disposition.
	/// </summary>
	public AvzScanTask(ProfileName profileName, ITaskManager taskManager, StatisticWrapperFactory statisticWrapperFactory, ITaskStateEventsSubscription taskStateEventsSubscription, ITaskProfile.SessionCreationDisposition sessionCreationDisposition = ITaskProfile.SessionCreationDisposition.UseOld)
		: base(profileName, taskManager, statisticWrapperFactory, taskStateEventsSubscription, sessionCreationDisposition)
	{
	}

	/// <summary>
	/// Runs a script given as text; no custom script entries are set.
	/// </summary>
	public bool StartInlineAsync(string script, ScriptExecutionMode scriptMode)
	{
		return StartAsync(new AvzScanSettingsChangeRequest(script, scriptMode));
	}

	/// <summary>
	/// A null scriptIds throws in the request constructor, before any start is attempted.
	/// </summary>
	public bool StartAsync(string scriptBase, ScriptExecutionMode scriptMode, IEnumerable<uint> scriptIds)
	{
		return StartAsync(new AvzScanSettingsChangeRequest( scriptBase, scriptMode, scriptIds));
	}

	public IAvzScanStatisticsWrapper GetAvzScanStatisticsWrapper()
	{
		return GetStatisticWrapper<AvzScanStatistics, AvzScanStatisticsWrapper>();
	}
}
