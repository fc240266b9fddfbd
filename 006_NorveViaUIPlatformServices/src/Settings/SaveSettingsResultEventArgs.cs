/*
 * Carries a SaveSettingsResult to handlers of a settings-saved event.
 */
using System;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.UI.Platform.Services.Settings;

public sealed class SaveSettingsResultEventArgs : EventArgs
{
    public SaveSettingsResult SaveSettingsResult { get; }

    public SaveSettingsResultEventArgs( SaveSettingsResult savingResult )
    {
        SaveSettingsResult = savingResult;
    }
}
