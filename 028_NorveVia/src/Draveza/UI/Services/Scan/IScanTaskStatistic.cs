/*
 * Progress and timing of a scan task, refreshed from a native Profile through UpdateStatistic; the
 * Has and RemainingTimeAvailable flags tell whether the paired values are set.
 */
using System;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Services.Scan
{
	public interface IScanTaskStatistic
	{
	    IScanTask Task { get; }
		Double CompletionPercent { get; }
		DateTime StartDateTime { get; }
	    bool HasStartDateTime { get; }
	    DateTime LastStopDateTime { get; }
		bool HasLastStopDateTime { get; }

		void UpdateStatistic(Profile profile);

		Boolean RemainingTimeAvailable { get; }
		TimeSpan RemainingTime { get; }

		Boolean IsNeverRun { get; }
	}
}
