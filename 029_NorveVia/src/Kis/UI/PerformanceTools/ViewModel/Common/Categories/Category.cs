/*
 * Abstract base view model for one group of files of a single FileType, holding the fixed type,
 * size and generation it was built with and tracking which file is selected. Subclasses supply the
 * file list, say whether there are any files, and react to changes of the sort order.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Categories
{
    using System.Collections.Generic;

    using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;

    using NorveVia.UI.Core.Statistic;

    using NorveVia.UI.Framework.Mvvm;

    public abstract class Category : BaseViewModel
    {
        private FileBaseViewModel _selectedFile;

        protected Category(FileType type, ulong size, int generation)
            : base("PerformanceTools")
        {
            Type = type;
            Size = size;
            Generation = generation;
        }

        [UiEventItemId]
        public FileType Type { get; }

        public int Generation { get; }

        public ulong Size { get; }

        /// <summary>
        /// True only when the selection is a FileViewModel, so null or any other FileBaseViewModel
        /// subtype gives false.
        /// </summary>
        public bool IsFileSelected => SelectedFile is FileViewModel;

        public FileBaseViewModel SelectedFile
        {
            get => _selectedFile;
            set
            {
                // Assigning the same reference returns early, so no property change is raised.
                if (value == _selectedFile) return;
                _selectedFile = value;
                // IsFileSelected is raised first but reads the field already updated above, so
                // both notifications see the new selection.
                RaisePropertyChanged(nameof(IsFileSelected));
                RaisePropertyChanged(nameof(SelectedFile));
            }
        }

        public abstract bool HasAnyFiles { get; }

        public abstract void FilesSortOrderChanged(FilesSortOrder filesSortOrder);

        public abstract IEnumerable<FileBaseViewModel> GetFiles();

        /// <summary>
        /// Example: a category of type T with size 10 and generation 2 prints "Category(Type=T
        /// Size=10 Generation=2)".
        /// </summary>
        public override string ToString() => $"{nameof(Category)}(Type={Type} {nameof(Size)}={Size} {nameof(Generation)}={Generation})";
    }
}
