using NorveVia.Kis.UI.Scan.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;

namespace NorveVia.Kes.UI.Services.Scan.Plc
{
    /// <summary>
    /// Интерфейс проверки, ограничено ли выполнение задачи настройками политики
    /// </summary>
    public interface IAllowedByPolicyTask
    {
        /// <summary>
        /// Takes the task control settings from application settings and reports whether policy
        /// allows the task to run.
        /// </summary>
        bool IsAllowedByPolicy(TaskControl taskControlSettings);
    }
}
