/*
 * Opens modal browse dialogs for picking file-system paths or registry items, each owned by the
 * window that holds the given element. The caller's choice is reported through a callback only
 * when the dialog closes with a true result. Each public method checks its arguments and builds a
 * view model, either from the container with the caller's selection settings or directly for
 * registry browsing. It then hands a PathBrowseDialog bound to that model to the window launcher.
 * Results are read back from the same view model instance that served as the dialog's DataContext.
 */
using System;
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Views.PathBrowsing.View;
using NorveVia.UI.Platform.Views.PathBrowsing.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using Microsoft.Win32;

namespace NorveVia.Kes.UI.Common
{
    /// <summary>
    /// Common functionality of Other Features views
    /// </summary>
    public class OtherFeaturesViewLauncher : IPathBrowseDialogLauncher
    {
        /// <summary>
        /// Used on every call to resolve a fresh FileSystemBrowseDialogViewModel with the caller's
        /// settings injected.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Resolved from the container on first access and then reused for every later dialog.
        /// </summary>
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _mainWindowNavigation;

        /// <summary>
        /// Initializes a new instance of the <see cref="OtherFeaturesViewLauncher"/> class.
        /// </summary>
        /// <param name="container">Container.</param>
        public OtherFeaturesViewLauncher(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, null, nameof(container));

            _container = container;
            // Lazy defers resolution until a dialog is first shown, so building this launcher does
            // not require WindowLauncher to be resolvable yet.
            _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
            _mainWindowNavigation = new Lazy<NavigationInMainWindow>(container.Resolve<NavigationInMainWindow>);
        }

        /// <summary>
        /// Shows save file or folder dialog for current user.
        /// </summary>
        /// <param name="parent">Parent window.</param>
        /// <param name="fileOrFolderSelectionSettings">File or folder selection settings.</param>
        /// <param name="callback">Callback.</param>
        public void ShowSaveFileOrFolderDialog(
            FrameworkElement parent,
            FileOrFolderSelectionSettings fileOrFolderSelectionSettings,
            Action<string, FileSystemPathObjectType, bool> callback)
        {
            Guard.ArgumentIsNotNull(parent, null, nameof(parent));
            Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings, null, nameof(fileOrFolderSelectionSettings));
            Guard.ArgumentIsNotNull(callback, null, nameof(callback));

            // DependencyOverride makes Unity pass the caller's settings to the view model in place
            // of whatever the container would supply for that type.
            var viewModel = _container.Resolve<FileSystemBrowseDialogViewModel>(
                new DependencyOverride<FileOrFolderSelectionSettings>(fileOrFolderSelectionSettings));

            // The owner is the window containing the element, which lets a child control pass
            // itself as parent. The launcher gets both a factory for the dialog and a delegate
            // that runs ShowDialog, so the launcher decides when the dialog is created and shown.
            _windowLauncher.Value.ShowDialogModalForParent<PathBrowseDialog>(
                Window.GetWindow(parent),
                () => new PathBrowseDialog { DataContext = viewModel },
                dialog =>
                {
                    // ShowDialog blocks until the dialog closes and returns a nullable bool.
                    var dialogResult = dialog.ShowDialog();
                    // Only an explicit true counts as confirmation; null or false, as when the
                    // window is closed without accepting, skips the callback entirely. Callers
                    // therefore must not rely on the callback for cleanup.
                    if (dialogResult != null && dialogResult.Value)
                    {
                        // The three values are read after the dialog closed, from the view model
                        // the dialog was bound to.
                        callback.Invoke(
                            viewModel.SelectedPath,
                            viewModel.SelectedPathType,
                            viewModel.IsIncludeSubfolders);
                    }
                });
        }

        /// <summary>
        /// Shows select file or folder dialog for current user.
        /// </summary>
        /// <param name="parent">Parent window.</param>
        /// <param name="fileOrFolderSelectionSettings">File or folder selection settings.</param>
        /// <param name="callback">Callback.</param>
        public void ShowSelectFileOrFolderDialog(
            FrameworkElement parent,
            FileOrFolderSelectionSettings fileOrFolderSelectionSettings,
            Action<string, FileSystemPathObjectType, bool> callback)
        {
            Guard.ArgumentIsNotNull(parent, null, nameof(parent));
            Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings, null, nameof(fileOrFolderSelectionSettings));
            Guard.ArgumentIsNotNull(callback, null, nameof(callback));

            // Built the same way as in ShowSaveFileOrFolderDialog; the two methods currently
            // differ only in name.
            var viewModel = _container.Resolve<FileSystemBrowseDialogViewModel>(
                new DependencyOverride<FileOrFolderSelectionSettings>(fileOrFolderSelectionSettings));

            _windowLauncher.Value.ShowDialogModalForParent<PathBrowseDialog>(
                Window.GetWindow(parent),
                () => new PathBrowseDialog { DataContext = viewModel },
                dialog =>
                {
                    var dialogResult = dialog.ShowDialog();
                    // As above, the callback fires only when the dialog result is true.
                    if (dialogResult != null && dialogResult.Value)
                        callback.Invoke(
                            viewModel.SelectedPath,
                            viewModel.SelectedPathType,
                            viewModel.IsIncludeSubfolders);
                });
        }

        /// <summary>
        /// Shows select files or folders dialog for current user.
        /// </summary>
        /// <param name="parent">Parent window.</param>
        /// <param name="fileOrFolderSelectionSettings">File or folder selection settings.</param>
        /// <param name="callback">Callback.</param>
        public void ShowSelectFilesOrFoldersDialog(
            FrameworkElement parent,
            FileOrFolderSelectionSettings fileOrFolderSelectionSettings,
            Action<string[], FileSystemPathObjectType, bool> callback)
        {
            Guard.ArgumentIsNotNull(parent, null, nameof(parent));
            Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings, null, nameof(fileOrFolderSelectionSettings));
            Guard.ArgumentIsNotNull(callback, null, nameof(callback));

            var viewModel = _container.Resolve<FileSystemBrowseDialogViewModel>(
                new DependencyOverride<FileOrFolderSelectionSettings>(fileOrFolderSelectionSettings));

            // Extended selection lets the user pick several items with Ctrl or Shift. It is set
            // before the dialog is created, so the view binds to the model with this mode already
            // in place.
            viewModel.SelectionMode = System.Windows.Controls.SelectionMode.Extended;

            _windowLauncher.Value.ShowDialogModalForParent<PathBrowseDialog>(
                Window.GetWindow(parent),
                () => new PathBrowseDialog { DataContext = viewModel },
                dialog =>
                {
                    var dialogResult = dialog.ShowDialog();
                    // Multi-selection results come from SelectedPaths as an array rather than the
                    // single SelectedPath.
                    if (dialogResult != null && dialogResult.Value)
                        callback.Invoke(
                            viewModel.SelectedPaths,
                            viewModel.SelectedPathType,
                            viewModel.IsIncludeSubfolders);
                });
        }

        /// <summary>
        /// Shows select registry item dialog for current user.
        /// </summary>
        /// <param name="parent">Parent window.</param>
        /// <param name="title">Dialog title.</param>
        /// <param name="helpTopic">Help topic.</param>
        /// <param name="callback">Callback.</param>
        public void ShowSelectRegistryItemDialog(
            FrameworkElement parent,
            string title,
            string helpTopic,
            Action<RegistryItem> callback)
        {
            Guard.ArgumentIsNotNull(parent, null, nameof(parent));
            // Unlike the file-system dialogs, which take a settings object, this dialog needs a
            // non-empty title and help topic.
            Guard.ArgumentIsNotNullOrEmpty(title, $"{nameof(title)} must not be null or empty", nameof(title));
            Guard.ArgumentIsNotNullOrEmpty(helpTopic, $"{nameof(helpTopic)} must not be null or empty", nameof(helpTopic));
            Guard.ArgumentIsNotNull(callback, null, nameof(callback));

            // Constructed directly rather than resolved, so no container registration or overrides
            // affect this view model.
            var viewModel = new RegistryBrowseDialogViewModel(title, helpTopic);

            _windowLauncher.Value.ShowDialogModalForParent<PathBrowseDialog>(
                Window.GetWindow(parent),
                () => new PathBrowseDialog { DataContext = viewModel },
                dialog =>
                {
                    var dialogResult = dialog.ShowDialog();
                    // A dismissed dialog produces no RegistryItem and no callback.
                    if (dialogResult != null && dialogResult.Value)
                    {
                        // With nothing selected, or with a selection whose kind is None or
                        // Unknown, the result is treated as a key and built from FullPath alone.
                        // Otherwise it is a value carrying key, value and kind. Example: selecting
                        // a string value has kind String, so the three-argument constructor is
                        // used.
                        var registryItem =
                            viewModel.SelectedPathItem == null ||
                            viewModel.SelectedPathItem.RegistryValueKind == RegistryValueKind.None ||
                            viewModel.SelectedPathItem.RegistryValueKind == RegistryValueKind.Unknown
                                ? new RegistryItem(viewModel.FullPath)
                                : new RegistryItem(
                                    viewModel.SelectedPathItem.Key,
                                    viewModel.SelectedPathItem.Value,
                                    viewModel.SelectedPathItem.RegistryValueKind);
                        // Exactly one RegistryItem is delivered per confirmed dialog.
                        callback.Invoke(registryItem);
                    }
                });
        }
    }
}
