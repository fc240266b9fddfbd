/*
 * Picks a default name for a new backup task from the chosen data set and makes it unique against
 * the names of visible backup tasks and drafts. The base name comes from the single selected
 * category, from the single selected folder, from both combined through a localized template, or
 * from a generic localized name. A numeric suffix is then added until no clash remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup.Drafts;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.Tasks.Backup;

public sealed class BackupTaskNameGenerator
{
    public BackupTaskNameGenerator(BackupTaskProvider backupTaskProvider, BackupDraftTaskProvider draftProvider)
    {
        _backupTaskProvider = backupTaskProvider.EnsureArgumentIsNotNull(nameof(backupTaskProvider));
        _draftProvider = draftProvider.EnsureArgumentIsNotNull(nameof(draftProvider));
    }

    public string GenerateBackupTaskName(DataSetForBackup dataSetForBackup)
    {
        dataSetForBackup.ArgumentIsNotNull(nameof(dataSetForBackup));
        string defaultTaskName = GenerateDefaultBackupTaskName(dataSetForBackup);

        // Names of saved tasks the current user can see and names of drafts are pooled, so the
        // result clashes with neither.
        List<string> existingTaskNames = _backupTaskProvider.Filters.AvailableTasks()
            .Select(task => task.TaskName)
            .ToList();
        existingTaskNames.AddRange(_draftProvider.Filters.AvailableDrafts().Select(draft => draft.TaskName));

        int i = 0;
        string resultName = defaultTaskName;
        // The comparison uses the current culture and ignores case; for a base name "Documents"
        // with "Documents" and "Documents (1)" already taken, the loop ends with "Documents (2)".
        while (existingTaskNames.Any(name => name.Equals(resultName, StringComparison.CurrentCultureIgnoreCase)))
        {
            i++;
            resultName = defaultTaskName + " (" + i + ")";
        }

        return resultName;
    }

    private static string GenerateDefaultBackupTaskName(DataSetForBackup dataSetForBackup)
    {
        Option<string> categoryName = GetCategoryName(dataSetForBackup.SelectedCategories);
        Option<string> nameBySelectedFolders = GetNameBySelectedFolders(dataSetForBackup.SelectedFolders);

        // Both parts are present only when exactly one non-AllFiles category and exactly one
        // folder are selected; they fill the Category and Folder placeholders of the
        // BackupTaskName resource.
        if (categoryName.HasValue && nameBySelectedFolders.HasValue)
        {
            var nameParams = new Dictionary<string, object>
            {
                { "Category", categoryName.Value },
                { "Folder", nameBySelectedFolders.Value }
            };
            return LocalizedResourcesProvider.GetResourceStringWithParam("BackupTaskName", Scope, nameParams)!;
        }

        if (categoryName.HasValue)
        {
            return categoryName.Value;
        }

        if (nameBySelectedFolders.HasValue)
        {
            return nameBySelectedFolders.Value;
        }

        // Reached when several categories, no categories or only AllFiles are selected, and the
        // folder count is not exactly one.
        return LocalizedResourcesProvider.GetResourceString("BackupDefaultTaskName", Scope);
    }

    private static Option<string> GetCategoryName(IEnumerable<BackupFileCategory> selectedCategories)
    {
        var categories = selectedCategories.ToList();

        // AllFiles on its own yields no category name, so this method never looks it up in the map
        // below.
        if (categories.Count != 1 || categories[0] == BackupFileCategory.AllFiles)
        {
            return Option.None<string>();
        }

        BackupFileCategory category = categories[0];
        return Option.Some(LocalizedResourcesProvider.GetResourceString(_backupFileCategoryToCategoryNameDictionary[category], Scope)!);
    }

    private static Option<string> GetNameBySelectedFolders(IEnumerable<string> selectedFolders)
    {
        var folders = selectedFolders.ToList();

        // Only a single folder gives a name: its final path component, taken through the long-path
        // helper.
        if (folders.Count != 1)
        {
            return Option.None<string>();
        }

        return Option.Some(LongPathFile.GetFileName(folders[0]));
    }

    private const string Scope = "Backup";

    /// <summary>
    /// Maps each category to the key of its localized display name in the Backup resource scope.
    /// </summary>
    private static readonly Dictionary<BackupFileCategory, string> _backupFileCategoryToCategoryNameDictionary = new()
    {
        { BackupFileCategory.AllFiles, "PredefinedBackupFileCategory_AllFiles" },
        { BackupFileCategory.Video, "PredefinedBackupFileCategory_VideoFiles" },
        { BackupFileCategory.Audio, "PredefinedBackupFileCategory_AudioFiles" },
        { BackupFileCategory.Images, "PredefinedBackupFileCategory_ImageFiles" },
        { BackupFileCategory.Documents, "PredefinedBackupFileCategory_Documents" },
        { BackupFileCategory.Financial, "PredefinedBackupFileCategory_FinancialFiles" },
        { BackupFileCategory.Other, "PredefinedBackupFileCategory_OtherFiles" }
    };

    private readonly BackupTaskProvider _backupTaskProvider;
    private readonly BackupDraftTaskProvider _draftProvider;
}
