/*
 * Represents one group of duplicate files as a tree node whose children are the files, and relays
 * check-mark changes from those files to the parent DuplicateFilesViewModel. AddSelectedFile and
 * RemoveSelectedFile hold a lock, assert that the file belongs to the group, and forward it to the
 * parent. The group also offers commands that check or clear files within itself. It borrows the
 * parent's default icon provider, both for its own thumbnail and to expose again through
 * IFileOwner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Core.Visuals.Drawing;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;


namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.DuplicateFiles
{
    [UiEventStatistics]
    public sealed class DuplicateFileGroupViewModel : FileBaseViewModel, IFileOwner, IExpandable
    {
        private readonly DuplicateFilesViewModel _parent;
        private readonly object _lockObject = new();


        public DuplicateFileGroupViewModel(
            FeaturePromoMode promoMode,
            DuplicateFilesViewModel parent,
            string name,
            FileType type,
            ulong size,
            IList<FileViewModel> files,
            int generation) :
            base(
                promoMode,
                name.ArgumentIsNotNull(),
                type,
                size)
        {
            Guard.ArgumentIsNotNull(parent);
            Guard.ArgumentIsNotNull(files);

            _parent = parent;
            Files = files;
            Generation = generation;
            // _parent must already be set here, because the default icon comes from the parent's
            // provider.
            ThumbnailLoader = new ThumbnailLoader(GetDefaultIconProvider().GetIcon(type));
        }


        public int Generation { get; }
        public IList<FileViewModel> Files { get; }
        public ThumbnailLoader ThumbnailLoader { get; }


        /// <summary>
        /// Each read builds a new command. SelectFirst unchecks the last entry of Files and checks
        /// the rest, while SelectLast unchecks the first entry and checks the rest, in list order.
        /// </summary>
        public ICommand SelectFirstCommand => new DelegateCommand(() => SelectFiles(false));
        public ICommand SelectLastCommand => new DelegateCommand(() => SelectFiles(true));

        public ICommand ClearSelectionCommand => new DelegateCommand(ClearSelection);


        public bool AddSelectedFile(FileViewModel fileViewModel)
        {
            Guard.AssertIsUiThread();
            lock (_lockObject)
            {
                CheckFileViewModel(fileViewModel);

                // True when every other file in the group is checked; for a one-file group the
                // filtered sequence is empty, so All returns true.
                bool isAllChecked = Files
                    .Where(x => !Equals(x, fileViewModel))
                    .All(x => x.IsChecked);

                Tracer.TraceInformation($"AddSelectedFiles isAllChecked={isAllChecked}");

                _parent.AddSelectedFile(fileViewModel);
                return isAllChecked;
            }
        }

        public void RemoveSelectedFile(FileViewModel fileViewModel)
        {
            lock (_lockObject)
            {
                CheckFileViewModel(fileViewModel);

                _parent.RemoveSelectedFile(fileViewModel);
            }
        }

        public override string ToString() => $"DuplicateFileGroupViewModel(Name={Name} Generation={Generation})";


        DefaultIconProvider IFileOwner.DefaultIconProvider => GetDefaultIconProvider();


        private DefaultIconProvider GetDefaultIconProvider()
        {
            IFileOwner fileOwner = _parent;
            DefaultIconProvider defaultIconProvider = fileOwner.DefaultIconProvider;
            return defaultIconProvider;
        }

        private void CheckFileViewModel(FileViewModel fileViewModel)
        {
            Guard.Assert(Files.Contains(fileViewModel), $"The '{fileViewModel}' nor contains in {this} group.");
        }

        /// <summary>
        /// With three files and selectLast true, files[0] is unchecked and the loop checks indices
        /// 1 and 2; with false, files[2] is unchecked and indices 0 and 1 are checked. This goes
        /// through the IsChecked setter rather than the silent setters used by
        /// DuplicateFilesCategoryItems.
        /// </summary>
        private void SelectFiles(bool selectLast)
        {
            if (!Files.Any())
            {
                return;
            }

            FileViewModel[] files = Files.ToArray();
            FileViewModel selectLastOpt = files[selectLast ? 0 : files.Length - 1];
            if (selectLastOpt.IsChecked)
            {
                selectLastOpt.IsChecked = false;
            }

            int startIndex = selectLast ? files.Length : files.Length - 1;
            for (int i = selectLast ? 1 : 0; i < startIndex; i++)
            {
                FileViewModel file = files[i];
                if (!file.IsChecked)
                {
                    file.IsChecked = true;
                }
            }
        }

        private void ClearSelection()
        {
            if (Files.Any())
            {
                foreach (FileViewModel file in Files.ToArray())
                {
                    file.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Groups report themselves as always expanded, and assignments are ignored.
        /// </summary>
        bool IExpandable.IsExpanded
        {
            get => true;
            set { }
        }
    }
}
