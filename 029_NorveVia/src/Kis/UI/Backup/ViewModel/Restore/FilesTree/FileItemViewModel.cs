/*
 * Wraps one restore-file record as a tree item. Name, FullPath and Versions are read from the
 * record on background tasks and exposed through async fields. Those fields start at a default and
 * raise property-changed events once loaded. Size, ids, extension and check state are read
 * straight from the record on each access. Each item has its own scheduler limited to one
 * concurrent task, so that item's three loads run one after another.
 */
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree
{
    public class FileItemViewModel : TreeItemViewModel, IDisplayTypeController
    {
        public FileItemViewModel(RestoreFileInfo file, TreeItemViewModel parent, RestoreFilesTreeViewModel filesTree) : base(parent, filesTree)
        {
            _restoreFileInfo = Guard.EnsureArgumentIsNotNull(file);

            // Until this load finishes, Name reads as the empty string.
            _nameAsync = AsyncReadOnlyField<string>.FromAsync(() => LoadProperty(() => _restoreFileInfo.Name), () => RaisePropertyChanged("Name"), string.Empty);
            // A loaded full path also changes IsValidFullPath, DisplayPath and IconKey, so all
            // four are announced. IconKey matters for FolderItemViewModel, where it equals
            // FullPath.
            _fullPathAsync = AsyncReadOnlyField<string>.FromAsync(() => LoadProperty(() => _restoreFileInfo.FullName), () =>
            {
                RaisePropertyChanged("FullPath");
                RaisePropertyChanged("IsValidFullPath");
                RaisePropertyChanged("DisplayPath");
                RaisePropertyChanged("IconKey");
            }, string.Empty);
            _versionsAsync = AsyncReadOnlyField<uint>.FromAsync(() => LoadProperty(() => _restoreFileInfo.Versions), () => RaisePropertyChanged("Versions"));
        }

        public override IconType IconType { get; set; } = IconType.File;

        public override string Name => _nameAsync.Value;

        public override string FullPath => _fullPathAsync.Value;

        public override uint Versions => _versionsAsync.Value;

        public override ulong Size => _restoreFileInfo.Size;

        public override long NodeId => _restoreFileInfo.NodeId;

        public override long ParentId => _restoreFileInfo.ParentId;

        /// <summary>
        /// TypeName is recomputed from DisplayTypeProvider on every read. OnDisplayTypeRetrieved
        /// re-raises it so bindings read it again once the type text is available.
        /// </summary>
        public override string TypeName => DisplayTypeProvider.GetValue(this);

        public override string Type => _restoreFileInfo.Extension;

        public override TreeItemType ItemType => TreeItemType.File;

        public override string IconKey => Type;

        public void OnDisplayTypeRetrieved()
        {
            RaisePropertyChanged("TypeName");
        }

        protected override bool? IsSelfChecked
        {
            get => _restoreFileInfo.IsChecked;
            // The record stores only a plain boolean, so a null (indeterminate) value is ignored
            // and only true or false is written through.
            set
            {
                if (value.HasValue)
                {
                    _restoreFileInfo.IsChecked = (Boolean)value;
                }
            }
        }

        protected override bool CountIsDeleted() => _restoreFileInfo.IsDeleted;

        /// <summary>
        /// Queues the getter on this item's one-at-a-time scheduler with no cancellation token.
        /// </summary>
        private Task<T> LoadProperty<T>(Func<T> getter)
        {
            return Task.Factory.StartNew(getter, CancellationToken.None, TaskCreationOptions.None, _singleThreadScheduler);
        }

        private readonly RestoreFileInfo _restoreFileInfo;
        private readonly AsyncReadOnlyField<string> _nameAsync;
        private readonly AsyncReadOnlyField<string> _fullPathAsync;
        private readonly AsyncReadOnlyField<uint> _versionsAsync;

        /// <summary>
        /// There is one scheduler per item, so loads for different items can still run in parallel.
        /// </summary>
        private readonly LimitedConcurrencyLevelTaskScheduler _singleThreadScheduler = new LimitedConcurrencyLevelTaskScheduler(1);
    }
}
