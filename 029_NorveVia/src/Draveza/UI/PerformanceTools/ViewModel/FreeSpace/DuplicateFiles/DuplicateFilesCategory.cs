/*
 * Wraps a list of duplicate-file groups as a category and hands them to a
 * DuplicateFilesCategoryItems, which owns sorting and selection. HasAnyFiles, sort-order changes
 * and GetFiles all delegate to that object.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Categories;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;


namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.DuplicateFiles
{
    public sealed class DuplicateFilesCategory : Category
    {
        public DuplicateFilesCategory(
            ISelectedFilesController selectedFilesManager,
            FilesSortOrder sortOrder,
            FileType type,
            ulong size,
            int generation,
            IList<DuplicateFileGroupViewModel> files) :
            base(type, size, generation)
        {
            Items = new DuplicateFilesCategoryItems(selectedFilesManager, files, sortOrder);
        }


        public DuplicateFilesCategoryItems Items { get; }


        public override bool HasAnyFiles => Items.HasFiles;


        public override void FilesSortOrderChanged(FilesSortOrder filesSortOrder) =>
            Items.Sort(filesSortOrder);

        /// <summary>
        /// Returns group nodes, not files; per-file enumeration lives in the items object's
        /// GetAllFiles.
        /// </summary>
        public override IEnumerable<FileBaseViewModel> GetFiles() => Items.Groups;
    }
}
