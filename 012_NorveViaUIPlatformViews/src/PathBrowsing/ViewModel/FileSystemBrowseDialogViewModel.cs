// The restore tool's FileSystemBrowseDialogViewModel (044 PathBrowsing/ViewModel), in the namespace that this
// assembly's path browser and the products' view launchers use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;

using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Platform.Views.PathBrowsing.Native;
using NorveVia.UI.Platform.Views.PathBrowsing.Services;
using NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Enums;
using NorveVia.UI.Framework.Threading.Executing;
using AutoCompleteTextBox = NorveVia.UI.Core.Visuals.Controls.AutoCompleteTextBox;

namespace NorveVia.UI.Platform.Views.PathBrowsing.ViewModel
{
    using Environment = System.Environment;

    public sealed class FileSystemBrowseDialogViewModel : PathBrowseDialogViewModelBase<FileSystemPathItemBase>, IDisposable, IActivationAware
    {
        private BrowseContext _browseContext;
        private BrowseContext _networkContext;

        private FileSystemPathItemBase _desktop;
        private FileSystemPathItemBase _thisPc;
        private FileSystemPathItemBase _network;
        private FileSystemPathItemBase _libraries;

        private FileSystemEntryInfoProvider _fileSystemEntryInfoProvider;
        private FileSystemEntryInfoProvider _networkFileSystemEntryInfoProvider;

        private bool _disposed;
        private bool _areDesktopItemsLoaded;

        private readonly FileOrFolderSelectionSettings _selectionSettings;
        private readonly IThreadDriverVisibilityController _threadDriverVisibilityController;
        private readonly IFileSystemPathItemProvider _fileSystemPathItemProvider;

        public FileSystemBrowseDialogViewModel(IThreadDriverVisibilityController threadVisibilityController, FileOrFolderSelectionSettings selectionSettings, IFileSystemPathItemProvider fileSystemPathItemProvider)
            : base(selectionSettings.PathValidator, selectionSettings.PathFilter)
        {
            Guard.ArgumentIsNotNull(threadVisibilityController, null, nameof(threadVisibilityController));

            _threadDriverVisibilityController = threadVisibilityController;
            _fileSystemPathItemProvider = fileSystemPathItemProvider;
            _selectionSettings = selectionSettings;

            HelpTopic = _selectionSettings.HelpTopic;
            Title = _selectionSettings.Title;
            Header = _selectionSettings.Header;
            AdditionalContent = _selectionSettings.AdditionalContent;
            FullPath = _selectionSettings.InitialPath;
            CanCreate = _selectionSettings.CanCreate;
            NewFileExtension = _selectionSettings.NewFileExtension;
            NewFileOrFolderName = _selectionSettings.NewFileOrFolderName;
            // With no default name or extension to keep, editing is always allowed regardless of
            // settings.
            CanEditName = string.IsNullOrEmpty(NewFileOrFolderName) || _selectionSettings.CanEditName;
            CanEditExtension = string.IsNullOrEmpty(NewFileExtension) || _selectionSettings.CanEditExtension;
            ShowIncludeSubfolders = selectionSettings.ShowIncludeSubfolders;
            AllowPickSpecialFolders = selectionSettings.AllowPickSpecialFolders;
            IsIncludeSubfolders = selectionSettings.InitialIncludeSubfolders ?? true;
        }

        public FileSystemObjectType BrowseFor => _selectionSettings.FileSystemObjectTypes;

        public string SelectedPath
        {
            // The separator and the environment-variable expansion are only applied when text was
            // typed. If FullPath is blank, the tree selection's path is returned unchanged.
            get
            {
                string selectedPath = GetSelectedPath();
                if (string.IsNullOrWhiteSpace(FullPath))
                {
                    return selectedPath;
                }

                // путь <буква_диска><двоеточие> . Только при ручном вводе.
                if (FullPath.Length == 2 && LongPath.IsDriveRoot(FullPath))
                {
                    selectedPath += System.IO.Path.DirectorySeparatorChar.ToString();
                }

                return _selectionSettings.ExpandEnvironmentVariables ? Environment.ExpandEnvironmentVariables(selectedPath) : selectedPath;
            }
        }

        /// <summary>
        /// Returns collection of selected paths.
        /// </summary>
        public string[] SelectedPaths => SelectedPathItems?.OfType<FileSystemPathItemBase>().Select(x => x.FullPath).ToArray() ?? new string[0];

        /// <summary>
        /// A tree item whose path equals the typed text gives its own type, as do the virtual roots
        /// when no text is typed. Otherwise the expanded text is checked on disk, and a directory
        /// takes precedence over a file.
        /// </summary>
        public FileSystemPathObjectType SelectedPathType
        {
            get
            {
                if (SelectedPathItem != null && string.Equals(FullPath, SelectedPathItem.FullPath, StringComparison.Ordinal))
                    return SelectedPathItem.SystemObjectType;

                if (string.IsNullOrEmpty(FullPath) && SelectedPathItem != null && SelectedPathItem.SystemObjectType.In(FileSystemPathObjectType.ThisPc, FileSystemPathObjectType.Network, FileSystemPathObjectType.Libraries))
                    return SelectedPathItem.SystemObjectType;

                if (string.IsNullOrEmpty(FullPath))
                {
                    return FileSystemPathObjectType.Unknown;
                }

                var path = Environment.ExpandEnvironmentVariables(FullPath);
                if (LongPath.IsValid(path, LongPathValidationFlags.None))
                {
                    // Check directory
                    if (LongPathDirectory.Exists(path))
                        return FileSystemPathObjectType.Folder;

                    // Check file
                    if (LongPathFile.Exists(path))
                        return FileSystemPathObjectType.File;
                }

                return FileSystemPathObjectType.Unknown;
            }
        }

        /// <summary>
        /// The main context and provider exist only after Activate has run AddDesktopFolder.
        /// Network objects may be null when the network is hidden or missing.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;

            Tracer.TraceInformation("Dispose FileSystemBrowseDialogViewModel");

            _fileSystemEntryInfoProvider?.Dispose();
            _browseContext?.Dispose();
            if (_networkContext != null)
            {
                _networkContext.Dispose();
            }

            if (_networkFileSystemEntryInfoProvider != null)
                _networkFileSystemEntryInfoProvider.Dispose();

            _disposed = true;
        }

        public void Activate()
        {
            Tracer.TraceInformation("Activate FileSystemBrowseDialogViewModel");

            _threadDriverVisibilityController.SetThreadVisibilty();

            // The tree is built once, on first activation. Later activations only restore thread
            // visibility.
            if (Paths.None())
            {
                // Initialize desktop folder only when dialog activated
                AddDesktopFolder();
            }
        }

        public void Deactivate()
        {
            Tracer.TraceInformation("Deactivate FileSystemBrowseDialogViewModel");
            _threadDriverVisibilityController.RemoveThreadVisibility();
        }

        protected override void OnFullPathChanged()
        {
            base.OnFullPathChanged();

            if (_disposed) return;
            // If there is no initial items yet
            if (!_areDesktopItemsLoaded) return;

            string canonicalName;
            // It's already selected, no need to parsing.
            if (SelectedPathItem != null && string.Equals(SelectedPathItem.FullPath, FullPath, StringComparison.Ordinal))
            {
                // do nothing
            }
            // Empty string, reset selection
            else if (string.IsNullOrEmpty(FullPath))
            {
                UpdateSelectedPath(null);
                FillAutoComplete(FullPath);
            }
            // FullPath has no canonical form.
            else if (!LongPath.TryGetCanonicalName(Environment.ExpandEnvironmentVariables(FullPath), out canonicalName))
            {
                // It can also be an UNC path, probably with not valid starting: Try to find it under Network item.
                if (ShowNetwork && IsNetworkExists && LongPath.IsUncPath(FullPath + @"dummy"))
                {
                    Select(_network, FullPath);
                }
            }
            // Drive path starting like: <letter><:>, then select drive folder under This PC.
            else if (LongPathDrive.IsDrivePath(canonicalName))
            {
                SelectDrivePath(canonicalName);
            }
            // UNC path starting with double backslashes, then select needed item under Network item.
            else if (ShowNetwork && IsNetworkExists && LongPath.IsUncPath(canonicalName))
            {
                SelectNetworkPath(canonicalName);
            }
        }

        /// <summary>
        /// Auto-completion is computed on a worker task from a snapshot of the selected item, then
        /// applied on the UI thread at background priority. The selected item is captured before
        /// the task starts so a later selection cannot change what the task reads. Results are
        /// capped at 100 entries.
        /// </summary>
        protected override void FillAutoComplete(string fullPath)
        {
            FileSystemPathItemBase selectedPathItem = SelectedPathItem;

            Task.Factory.StartNew(() =>
            {
                if (_disposed || string.IsNullOrEmpty(fullPath))
                {
                    return new ObservableCollection<AutoCompleteTextBox.AutoCompletion>();
                }

                // A non-empty path is only passed here after a selection attempt, so the captured
                // item is expected to be set. The guard throws inside the task if it is not.
                Guard.ArgumentIsNotNull(selectedPathItem, null, nameof(selectedPathItem));

                if (!selectedPathItem.HasChildren || !selectedPathItem.AreChildrenLoaded)
                {
                    return new ObservableCollection<AutoCompleteTextBox.AutoCompletion>();
                }
                else if (ShowNetwork && IsNetworkExists && ReferenceEquals(selectedPathItem, _network))
                {
                    return new ObservableCollection<AutoCompleteTextBox.AutoCompletion>(_network.Paths
                        .Select(p => LongPath.AddWindowsSharePrefix(p.Name))
                        .Where(path => path.StartsWith(fullPath, StringComparison.OrdinalIgnoreCase))
                        .Take(100)
                        .Select(SingleStringAutoCompletion.Create)
                        .ToList());
                }

                return new ObservableCollection<AutoCompleteTextBox.AutoCompletion>(selectedPathItem.Paths
                    .Select(p => p.FullPath)
                    .Where(path => !string.IsNullOrEmpty(path) && path.StartsWith(fullPath, StringComparison.OrdinalIgnoreCase))
                    .Take(100)
                    .Select(SingleStringAutoCompletion.Create)
                    .ToList());
            }).ContinueWith(t => InUiAsync(() =>
            {
                // Prevent results of obsoleted requests
                if (string.Equals(FullPath, fullPath, StringComparison.OrdinalIgnoreCase))
                {
                    AutoCompleteItems = t.Result;
                }
            }, DispatcherPriority.Background));
        }

        private bool ShowNetwork => _selectionSettings.ShowNetwork;
        private bool IsNetworkExists => _network != null;

        #region Path selection

        /// <summary>
        /// Selects network path.
        /// </summary>
        /// <param name="path">path to select</param>
        private void SelectNetworkPath(string path) // e.g. \\host\shared\folder
        {
            var uri = new Uri(path);
            var chunks = uri.Segments;
            Guard.Assert(chunks.Any(), "chunks.Any()", "chunks.Any()");
            Guard.ArgumentIsNotNull(_network, null, nameof(_network));

            _network.Expand(); // ListView item expanded event will not be raised if item is not currently displayed

            // Get/Expand root item (e.g. \\host)
            FileSystemPathItemBase hostItem = _network.Paths.FirstOrDefault(p => p.HasSameName(uri.Host)) ?? _network;
            // Share and folder matching is only tried when the host expanded, there is more than
            // the root segment, and the path is valid. Otherwise the host item, or the network
            // root, is selected.
            if (hostItem.Expand() && chunks.Count() > 1 && LongPath.IsValid(path, LongPathValidationFlags.None))
            {
                var rootPath = LongPath.GetPathRoot(path); // e.g. \\host@port\
                // Shared folder item
                FileSystemPathItemBase sharedFolder = hostItem.Paths.FirstOrDefault(p => p.HasSamePath(rootPath));
                if (sharedFolder != null)
                {
                    hostItem = sharedFolder;
                    ExpandSubtree(chunks.Skip(2).Select(s => Uri.UnescapeDataString(s.TrimEnd('/'))), ref hostItem); // Full path to be expanded. (e.g. \folder\subfolder)
                }
            }

            Select(hostItem, path);
        }

        /// <summary>
        /// Selects system drive path.
        /// </summary>
        /// <param name="path">path to select</param>
        private void SelectDrivePath(string path)
        {
            var chunks = LongPath.Split(path).ToArray();

            if (!_thisPc.Expand())
            {
                Select(_thisPc, path);
                return;
            }

            // we found drive name
            var scanningFolderItem = _thisPc.Paths.FirstOrDefault(p => p.HasSamePath(chunks.First())) ?? _thisPc;

            ExpandSubtree(chunks.Skip(1), ref scanningFolderItem);

            Select(scanningFolderItem, path);
        }

        /// <summary>
        /// Expands full path recursively starting from given root.
        /// </summary>
        /// <param name="names">child names to expand</param>
        /// <param name="matchingItem">root item to start from</param>
        private static void ExpandSubtree(IEnumerable<string> names, ref FileSystemPathItemBase matchingItem)
        {
            if (!matchingItem.Expand())
                return;

            foreach (var chunk in names)
            {
                var children = matchingItem.Paths;
                FileSystemPathItemBase[] exactMatched = children.Where(p => string.Equals(chunk, p.Name, StringComparison.OrdinalIgnoreCase)).ToArray();
                FileSystemPathItemBase item;
                // On a case-insensitive name collision, the exact-case match wins. If none matches
                // exactly, the result is null and the walk stops.
                if (exactMatched.Length > 1)
                {
                    item = exactMatched.FirstOrDefault(p => string.Equals(chunk, p.Name, StringComparison.Ordinal));
                }
                else
                {
                    item = exactMatched.FirstOrDefault();
                }
                if (item == null)
                    break;

                matchingItem = item;
                if (!matchingItem.Expand())
                    return;
            }
        }

        /// <summary>
        /// Selects specified path
        /// </summary>
        /// <param name="item">should be already expanded</param>
        /// <param name="fullPath"></param>
        private void Select(FileSystemPathItemBase item, string fullPath)
        {
            UpdateSelectedPath(item);
            FillAutoComplete(fullPath);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Populates top items. Adds Desktop folder with all subfolders.
        /// </summary>
        private void AddDesktopFolder()
        {
            _fileSystemEntryInfoProvider = new FileSystemEntryInfoProvider();
            _browseContext = CreateBrowseContext(_fileSystemEntryInfoProvider);

            _desktop = _fileSystemPathItemProvider.GetDesktopPathItem(GetFilter(BrowseFor), PathFilter, () => Executers.InUiSync(() => InitNetworkItems()));

            Paths.Add(_desktop);
            if (_desktop.Expand())
            {
                InitNetworkItems();
            }
        }

        /// <summary>
        /// Tags This PC, Libraries and network items with their object types. First throws if the
        /// desktop lacks This PC or Libraries. Network items get their own context and provider, so
        /// network enumeration is kept apart from the local tree. If no My Network item is found,
        /// those objects are disposed and left null; Dispose already allows for that.
        /// </summary>
        private void InitNetworkItems()
        {
            if (_disposed) return;

            _thisPc = _desktop.Paths.First(p => p.IsThisPc());
            _thisPc.SystemObjectType = FileSystemPathObjectType.ThisPc;

            _libraries = _desktop.Paths.First(p => p.IsLibraries());
            _libraries.SystemObjectType = FileSystemPathObjectType.Libraries;

            if (!ShowNetwork)
            {
                _desktop.Paths.RemoveAll(p => p.IsNetworkItem());
            }
            else
            {
                _networkFileSystemEntryInfoProvider = new FileSystemEntryInfoProvider();
                _networkContext = CreateBrowseContext(_networkFileSystemEntryInfoProvider);

                var networkItems = _desktop.Paths.Where(p => p.IsNetworkItem()).ToList();
                networkItems.ForEach(p =>
                {
                    p.Rebind(_networkContext);
                    p.SystemObjectType = FileSystemPathObjectType.Network;
                });
                _network = networkItems.FirstOrDefault(p => p.IsMyNetwork());
                if (_network == null)
                {
                    _networkContext.Dispose();
                    _networkContext = null;

                    _networkFileSystemEntryInfoProvider.Dispose();
                    _networkFileSystemEntryInfoProvider = null;
                }
            }

            // Later item loads re-run path matching so a typed path can be expanded further as
            // deeper levels arrive asynchronously.
            _browseContext.ItemLoadedCallback = () => InUiAsync(OnFullPathChanged);
            _areDesktopItemsLoaded = true;
            OnFullPathChanged();
        }

        #endregion

        #region Infrastructure

        private BrowseContext CreateBrowseContext(FileSystemEntryInfoProvider provider)
        {
            return new BrowseContext(GetFilter(BrowseFor), PathFilter, provider, () => InUiAsync(OnFullPathChanged));
        }

        /// <summary>
        /// Maps requested object types to shell enumeration flags. Hidden items are included only
        /// when Explorer is set to show them.
        /// </summary>
        private ShContentFolderFlags GetFilter(FileSystemObjectType objectTypes)
        {
            var filter = default(ShContentFolderFlags);

            if (objectTypes.HasFlag(FileSystemObjectType.Folder))
                filter |= ShContentFolderFlags.IncludeFolders;

            if (objectTypes.HasFlag(FileSystemObjectType.File))
                filter |= ShContentFolderFlags.IncludeFiles;

            if (WindowsExplorerSettings.AreHiddenFilesVisible)
                filter |= ShContentFolderFlags.IncludeHidden;

            return filter;
        }

        #endregion
    }
}
