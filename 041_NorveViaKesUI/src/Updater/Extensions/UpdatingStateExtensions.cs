/*
 * Decides whether an update in a given stage may still be cancelled: only the three stages that
 * collect or download files return true, and every other named stage returns false.
 */
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.Tasks.Updater;

namespace NorveVia.Kes.UI.Updater.Extensions
{
    public static class UpdatingStateExtensions
    {
        /// <summary>
        /// A stage value not listed here, such as an out-of-range cast value, throws
        /// UnexpectedValueException instead of silently counting as not cancelable.
        /// </summary>
        public static bool CanBeCanceled(this UpdatingStage updatingStatus)
            => updatingStatus switch
               {
                   UpdatingStage.CollectingFiles               => true,
                   UpdatingStage.DownloadingFiles              => true,
                   UpdatingStage.DownloadingCumulativeDatabase => true,
                   UpdatingStage.None                          => false,
                   UpdatingStage.Updating                      => false,
                   UpdatingStage.Rollback                      => false,
                   UpdatingStage.Failed                        => false,
                   UpdatingStage.Cancelled                     => false,
                   UpdatingStage.Completed                     => false,
                   _                                           => throw new UnexpectedValueException(updatingStatus)
               };
    }
}
