/*
 * Decides whether an update can be cancelled at a given stage.
 */
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.UI.Platform.Services.Tasks.Updater.Extensions
{
    public static class StageUpdaterTaskExtension
    {
        public static bool CanBeCanceled(UpdatingStage updatingStage)
        {
            // Only ConnectingToServer, CreatingUpdateList and Downloading return true. The other
            // listed stages return false, and any value not listed throws UnexpectedValueException
            // instead of defaulting.
            return updatingStage switch
            {
                UpdatingStage.ConnectingToServer => true,
                UpdatingStage.CreatingUpdateList => true,
                UpdatingStage.Downloading => true,

                UpdatingStage.Idle => false,
                UpdatingStage.Stopping => false,
                UpdatingStage.Installing => false,
                UpdatingStage.WaitVapmEngine => false,
                UpdatingStage.RollbackRunning => false,
                UpdatingStage.InstallingMsp => false,

                _ => throw new UnexpectedValueException(updatingStage)
            };
        }
    }
}
