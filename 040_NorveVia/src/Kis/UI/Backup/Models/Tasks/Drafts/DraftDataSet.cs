/*
 * Describes what a draft backs up: category ids, folders, excluded files and whether hidden and
 * system files are included. Init-only setters allow values only in object initializers.
 */
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Backup.Models.Tasks.Drafts
{
    public sealed class DraftDataSet
    {
        public IList<uint> SelectedCategories { get; init; }
        public IList<string> Folders { get; init; }
        public IList<string> ExcludedFiles { get; init; }
        public bool UseHiddenFiles { get; init; }
        public bool UseSystemFiles { get; init; }
    }
}
