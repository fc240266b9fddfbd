using System.ComponentModel.Design;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using JetBrains.Annotations;

namespace NorveVia.Pure.RestoreTool.Services
{
    /// <summary>
    /// Maps backup categories to sets of lowercase extensions taken from the SYNC profile settings.
    /// The constructor throws if the profile or its settings are missing.
    /// </summary>
    public sealed class BackupFileCategoryToExtensionMapper
    {
        private readonly Dictionary<PredefinedBackupFileCategory, HashSet<string>> _categoryExtensions = new Dictionary<PredefinedBackupFileCategory, HashSet<string>>();

        public BackupFileCategoryToExtensionMapper([NotNull] ITaskManager taskManager)
        {
            Guard.ArgumentIsNotNull(taskManager);
            var cfg = taskManager.GetProfileInfo<Cfg>(ProfileName.Backup);
            Guard.ArgumentIsNotNull(cfg);
            var settings = cfg.settings as FileSyncProfile;
            Guard.ArgumentIsNotNull(settings);

            /* Builtin категории предоставляются сервисом динамически,
                так как расширения могут отличаться от случая к случаю.
                Поэтому заполнение этих категорий проигнорируем, тк они уже были заполнены реальными значениями.
             */
            settings.Categories.Where(category => category.Type != (uint)PredefinedBackupFileCategory.BK_CATEGORY_BUILTIN &&
                    category.Type != (uint)PredefinedBackupFileCategory.BK_CATEGORY_OTHER &&
                    category.Type != (uint)PredefinedBackupFileCategory.BK_CATEGORY_UNDEFINED)
                .ForEach(category => _categoryExtensions[(PredefinedBackupFileCategory)category.Type] = category.Extensions.Select(e => e.ToLowerInvariant()).ToHashSet());
        }

        public bool BelongsToCategory(PredefinedBackupFileCategory category, string extension)
        {
            Guard.ArgumentIsNotNull(extension);

            // Lower-casing both sides makes matching case-insensitive, for example ".JPG" matches
            // ".jpg".
            var lowerExtension = extension.ToLowerInvariant();
            /* Разделение данных обнаружения категорий зашитых внутрь Free-приложения и категорий полученных в результате  запроса state-a у сервиса:
                Приложение должно стать независимым от данных обнаружения категорий в state, но не от механизма обнаружения сервиса сложных категорий. Встроенные категории
                обнаруживаются паттернами на именах, сервисные (например, Администратор) содержат динамический набор разных расширений, а именно - расширения исполняемых
                файлов разных ОС. Поэтому набор расширений считаем бесконечным и не имеет смысла его зашивать в Free или сравнивать с данными из State-a. Поэтому разделяем
                обработку сложных категорий в зависимости от их происхождения/поставки
            */
            return category switch
            {
                PredefinedBackupFileCategory.BK_CATEGORY_OTHER => !_categoryExtensions.Any(kvp => kvp.Value.Contains(lowerExtension)), // Для категории OTHER - собираем все остальное, кроме тех расширений, что принадлежат другим категориям
                _ => _categoryExtensions.ContainsKey(category) && _categoryExtensions[category].Contains(lowerExtension)
            };
        }
    }
}
