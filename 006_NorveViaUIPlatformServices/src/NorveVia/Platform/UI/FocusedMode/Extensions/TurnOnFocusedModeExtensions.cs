/*
 * Maps a forced product mode to a help topic key and a UI statistics feature value, using one
 * switch per mapping. Only Gaming and DoNotDisturb are mapped; any other value throws
 * UnexpectedValueException.
 */
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Exceptions;
using ForcedProductMode = NorveVia.Platform.NativeInterop.Eka.Bl.ForcedProductMode;

namespace NorveVia.Platform.UI.FocusedMode.Extensions;

public static class TurnOnFocusedModeExtensions
{
    private const string GameModeHelpTopic = "ManuallyTurnOnGameModeLink";

    private const string DnDModeHelpTopic = "ManuallyTurnOnDnDModeLink";

    public static string GetHelpTopic(this ForcedProductMode mode)
    {
        // A new ForcedProductMode value falls into the throwing arm here and in
        // GetStatisticsFeature until both switches get an explicit case.
        return mode switch
        {
            ForcedProductMode.Gaming => GameModeHelpTopic,
            ForcedProductMode.DoNotDisturb => DnDModeHelpTopic,
            _ => throw new UnexpectedValueException(mode),
        };
    }

    public static UiStatisticsFeature GetStatisticsFeature(this ForcedProductMode mode)
    {
        return mode switch
        {
            ForcedProductMode.Gaming => UiStatisticsFeature.ActivationForcedGameMode,
            ForcedProductMode.DoNotDisturb => UiStatisticsFeature.ActivationForcedDndMode,
            _ => throw new UnexpectedValueException(mode),
        };
    }
}
