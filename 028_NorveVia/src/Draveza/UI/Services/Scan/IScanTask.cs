/*
 * Scan task contracts covering identity (profile, native profile name, id, type), state flags,
 * next scan time, profile state and last error, with Start and Stop returning a PragueErrorCode
 * and three events for state, profile state and statistic changes.
 */
using System;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;

namespace NorveVia.Kis.UI.Services.Scan
{
	public interface IScanTask
	{
		ProfileName ProfileName { get; }
		String CurrentProfileNativeName { get; }
		UInt32 TaskId { get; }
		ScanTaskType ScanTaskType {get; }
		IScanTaskStatistic Statistic{get;}

		Boolean IsRunning { get; }
		Boolean IsCompleted { get; }
		Boolean IsFailed { get; }
		Boolean CanStop { get; }
		Boolean CanStart { get; }
		DateTime? NextScanTime { get; }
		ProfileState ProfileState { get; }
		SystemError LastError { get; }
		bool IsLastTaskFailed { get; }
		PragueErrorCode Stop();
		PragueErrorCode Start();
		event Action StateChanged;
		event Action<ProfileState> ProfileStateChanged;
		event Action<IScanTaskStatistic> StatisticChanged;
	}

	/// <summary>
	/// Because TStatistic is covariant, an IScanTask of a derived statistic type can be used as
	/// IScanTask&lt;IScanTaskStatistic&gt;; TaskStatistic is the typed counterpart of the base
	/// Statistic.
	/// </summary>
	public interface IScanTask<out TStatistic> : IScanTask where TStatistic : IScanTaskStatistic
	{
		TStatistic TaskStatistic { get; }
		void ResetStatistic();
	}
}
