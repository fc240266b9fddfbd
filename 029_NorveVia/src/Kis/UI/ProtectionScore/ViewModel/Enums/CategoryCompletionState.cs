/*
 * A category is not completed, or has all features completed, or has all features ignored.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;

namespace NorveVia.Kis.UI.ProtectionScore.ViewModel.Enums
{
    public enum CategoryCompletionState
    {
        NotCompleted,
        AllFeaturesCompleted,
        AllFeaturesIgnored
    }
}
