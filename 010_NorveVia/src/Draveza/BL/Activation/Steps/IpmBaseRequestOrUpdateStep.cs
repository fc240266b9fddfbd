/*
 * Adds an overload that turns an IPM content update status into the decision needed by the base
 * OnContentIsNotAvailable. If up-to-date content is not awaited, or the status is already
 * UpToDate, the miss is only logged. Otherwise a warning is logged and the delegate returns true,
 * so the unavailable statistic is sent.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;

namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class IpmBaseRequestOrUpdateStep : IpmBaseRequestContentStep
{
    protected bool OnContentIsNotAvailable(ContentUpdateStatus status)
    {
        return OnContentIsNotAvailable(() =>
        {
            var checkAndSentStatistics = false;
            var isUpToDate             = status == ContentUpdateStatus.UpToDate;
            if (!Services.ProductEnvironment.WaitForUpToDateIpmContent || isUpToDate)
            {
                Trace.TraceInformation("No UCP settings downloaded from IPM");
            }
            else
            {
                Trace.TraceWarning($"Failed to get up-to-date content from IPM (is content up to date: {isUpToDate})");
                checkAndSentStatistics = true;
            }

            return checkAndSentStatistics;
        });
    }
}
