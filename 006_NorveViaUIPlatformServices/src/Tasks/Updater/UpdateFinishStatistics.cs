using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using System;

namespace NorveVia.UI.Platform.Services.Tasks.Updater;

/// <summary>
/// The outcome of the updater task's last run: taken from the live task session or, failing that,
/// from the saved task statistics. A new instance (nothing known) has every value unset.
/// </summary>
public sealed class UpdateFinishStatistics
{
    public UpdateFinishStatistics()
    {
    }

    public UpdateFinishStatistics(DateTime? lastStartTime, DateTime? lastFinishTime, bool? isLastRunSuccessful, ResultCode? resultCode, PragueErrorCode? pragueErrorCode)
    {
        LastStartTime = lastStartTime;
        LastFinishTime = lastFinishTime;
        IsLastRunSuccessful = isLastRunSuccessful;
        ResultCode = resultCode;
        PragueErrorCode = pragueErrorCode;
    }

    public DateTime? LastStartTime { get; }

    public DateTime? LastFinishTime { get; }

    public bool? IsLastRunSuccessful { get; }

    public ResultCode? ResultCode { get; }

    public PragueErrorCode? PragueErrorCode { get; }
}
