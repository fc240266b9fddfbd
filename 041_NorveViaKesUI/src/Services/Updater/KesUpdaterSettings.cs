using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Services.Updater
{
    /// <summary>
    /// Settings of the update task profile. The schedule is read and applied through
    /// IScheduleSettings, so the update schedule page and the balloon actions share one instance.
    /// </summary>
    public sealed class KesUpdaterSettings : PragueProfileSettings<UpdateSettings>, IScheduleSettings
    {
        public KesUpdaterSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager,
            IProfileProductEvents productEvents, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, taskManager, productEvents, settingsSavedNotifier, ProfileName.Updater)
        {
        }
    }
}
