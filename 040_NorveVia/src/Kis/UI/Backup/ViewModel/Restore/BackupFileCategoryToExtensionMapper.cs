/*
 * Builds a lookup from predefined file categories to lowercase extensions, using the file-sync
 * settings of the backup profile. It then answers whether an extension belongs to a category. The
 * catch-all "other" category matches every extension that no mapped category claims. The profile
 * is read once in the constructor into new sets, so later changes to it are not reflected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Backup;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore;

public sealed class BackupFileCategoryToExtensionMapper
{
    /// <summary>
    /// Keys are the mapped categories. Values hold extensions lowercased with the invariant
    /// culture, so lookups ignore case.
    /// </summary>
    private readonly Dictionary<PredefinedBackupFileCategory, HashSet<string>> _categoryExtensions = new();

    public BackupFileCategoryToExtensionMapper(ITaskManager taskManager)
    {
        Guard.ArgumentIsNotNull(taskManager, nameof(taskManager));

        Cfg? cfg = taskManager.GetProfileInfo<Cfg>(ProfileName.Backup);
        Guard.ArgumentIsNotNull(cfg, nameof(cfg));

        var settings = cfg!.settings as FileSyncProfile;
        Guard.ArgumentIsNotNull(settings, nameof(settings));

        // The other, user and undefined categories are skipped, so BK_CATEGORY_OTHER is answered
        // by exclusion below. A repeated category type overwrites the earlier entry.
        settings!.Categories.Where(category => category.Type is not (uint)PredefinedBackupFileCategory.BK_CATEGORY_OTHER
                                                             and not (uint)PredefinedBackupFileCategory.FC_USER
                                                             and not (uint)PredefinedBackupFileCategory.BK_CATEGORY_UNDEFINED)
                            .ForEach(category => _categoryExtensions[(PredefinedBackupFileCategory)category.Type] = category.Extensions.Select(e => e.ToLowerInvariant())
                                                                                                                              .ToHashSet());
    }

    public bool BelongsToCategory(PredefinedBackupFileCategory category, string extension)
    {
        Guard.ArgumentIsNotNull(extension, nameof(extension));

        string lowerExtension = extension.ToLowerInvariant();

        // Example: with images mapped to {jpg}, "JPG" returns true for images and false for OTHER,
        // while "xyz" returns true for OTHER. Any unmapped category returns false.
        return category is PredefinedBackupFileCategory.BK_CATEGORY_OTHER
                   ? !_categoryExtensions.Any(kvp => kvp.Value.Contains(lowerExtension))
                   : _categoryExtensions.ContainsKey(category) && _categoryExtensions[category].Contains(lowerExtension);
    }
}
