using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.UI.Platform.Services.Settings
{
    /// <summary>
    /// Методы-расширения для ITaskManager.
    /// </summary>
    public static class TaskManagerExtensions
    {
        /// <summary>
        /// Изменяет предопределенный уровень источника
        /// </summary>
        /// <param name="taskManager">Менеджер задачь.</param>
        /// <param name="profileName">Имя источника</param>
        /// <param name="cfg">Настройки источника</param>
        /// <param name="level">Уровень предопределенных настроек.</param>
        public static void ChangeSettingsLevel(
            this ITaskManager taskManager,
            ProfileName profileName,
            Cfg cfg,
            SettingsSecurityLevel level)
        {
            // Both must be non-null; profileName and level are value arguments and are not
            // checked.
            Guard.ArgumentIsNotNull(taskManager, null, nameof(taskManager));
            Guard.ArgumentIsNotNull(cfg, null, nameof(cfg));
            // Custom keeps the user's own values and only marks the level, so nothing is
            // overwritten.
            if (level == SettingsSecurityLevel.Custom)
            {
                cfg.level = (uint)level;
            }
            else
            {
                // Preset levels are merged by the task manager, which rewrites cfg with the values
                // of that level.
                taskManager.MergeSettingsWithLevel(profileName, level, cfg);
            }
        }
    }
}
