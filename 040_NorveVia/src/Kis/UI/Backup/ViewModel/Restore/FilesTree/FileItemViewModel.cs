/*
 * Wraps one RestoreFileInfo as a file node of the restore tree. Name, full path and version count
 * are read through async fields. Each field starts with string.Empty or 0, loads its value as a
 * task on this item's own scheduler, and raises the matching change notifications when that value
 * is available. Size, ids, extension and the deleted flag are read directly from the file info,
 * and the check state is written through to it.
 */
using System;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Dispatching;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    public class FileItemViewModel : TreeItemViewModel, IDisplayTypeController
    {
        public override IconType IconType { get; set; } = IconType.File;

        public FileItemViewModel(RestoreFileInfo file, TreeItemViewModel parent, RestoreFilesTreeViewModel filesTree)
            : base(parent, filesTree)
        {
            _restoreFileInfo = file.EnsureArgumentIsNotNull(nameof(file));
            _nameAsync = AsyncReadOnlyField<string>.FromAsync(
                () => LoadProperty(() => _restoreFileInfo.Name),
                () => RaisePropertyChanged(nameof(Name)),
                string.Empty);
            // Finishing the path load also raises IconKey, because the folder subclass returns
            // FullPath as its icon key.
            _fullPathAsync = AsyncReadOnlyField<string>.FromAsync(
                () => LoadProperty(() => _restoreFileInfo.FullName),
                () =>
                {
                    RaisePropertyChanged(nameof(FullPath));
                    RaisePropertyChanged(nameof(IsValidFullPath));
                    RaisePropertyChanged(nameof(DisplayPath));
                    RaisePropertyChanged(nameof(IconKey));
                },
                string.Empty);
            _versionsAsync = AsyncReadOnlyField<uint>.FromAsync(
                () => LoadProperty(() => _restoreFileInfo.Versions),
                () => RaisePropertyChanged(nameof(Versions)),
                0u);
        }

        public override string Name => _nameAsync.Value;

        public override string FullPath => _fullPathAsync.Value;

        public override uint Versions => _versionsAsync.Value;

        public override ulong Size => _restoreFileInfo.Size;

        public override long NodeId => _restoreFileInfo.NodeId;

        public override long ParentId => _restoreFileInfo.ParentId;

        public override string TypeName => DisplayTypeProvider.GetValue(this);

        public override string Type => _restoreFileInfo.Extension;

        public override TreeItemType ItemType => TreeItemType.File;

        /// <summary>
        /// Files share icon keys by extension, so every ".txt" file maps to the same key; folders
        /// override this.
        /// </summary>
        public override string IconKey => Type;

        public void OnDisplayTypeRetrieved() => RaisePropertyChanged(nameof(TypeName));

        protected override bool? IsSelfChecked
        {
            // The file info holds a plain bool, so this getter never yields null.
            get => _restoreFileInfo.IsChecked;
            set
            {
                // An indeterminate (null) state is ignored, so only true or false ever reaches the
                // file info.
                if (value != null)
                {
                    _restoreFileInfo.IsChecked = value.Value;
                }
            }
        }

        /// <summary>
        /// The file's own flag only; the folder subclass also treats a folder whose children are
        /// all deleted as deleted.
        /// </summary>
        protected override bool CountIsDeleted() => _restoreFileInfo.IsDeleted;

        /// <summary>
        /// Runs the getter on this item's scheduler with no cancellation token and returns the task
        /// given to the async field.
        /// </summary>
        private Task<T> LoadProperty<T>(Func<T> getter)
        {
            return Task.Factory.StartNew(
                getter,
                CancellationToken.None,
                TaskCreationOptions.None,
                _singleThreadScheduler);
        }

        private readonly RestoreFileInfo _restoreFileInfo;
        private readonly AsyncReadOnlyField<string> _nameAsync;
        private readonly AsyncReadOnlyField<string> _fullPathAsync;
        private readonly AsyncReadOnlyField<uint> _versionsAsync;
        /// <summary>
        /// Each item creates its own scheduler, constructed with 1, so the limit applies to this
        /// item's three loads, not to the whole tree.
        /// </summary>
        private readonly LimitedTaskScheduler _singleThreadScheduler = new(1);
    }
}
