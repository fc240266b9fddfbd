  /*
   * Opens secondary windows and the file, folder and registry pickers for the application, all
   * through a shared WindowLauncher. Each picker builds a fresh view model and shows a
   * PathBrowseDialog modally over the window that hosts the caller's element. It passes the user's
   * selection to the caller's callback only when the dialog closes with a true result. The
   * launcher is resolved from the container on first use rather than at construction, so a derived
   * class can be built before WindowLauncher is resolvable, as long as it is resolvable by the
   * first Show call.
   */
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Windows;
  using System.Windows.Controls;
  using NorveVia.Kis.UI.Common.Dialogs;
  using NorveVia.Kis.UI.Wizards.ResetSettings.View;
  using NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel;
  using NorveVia.Platform.UI.Ksn.View.FileAdvisor;
  using NorveVia.Platform.UI.Ksn.ViewModel;
  using NorveVia.Platform.UI.SystemInfo.View;
  using NorveVia.UI.Core;
  using NorveVia.UI.Core.Navigation;
  using NorveVia.UI.Framework.Guards;
  using NorveVia.UI.Framework.IoC;
  using NorveVia.UI.Framework.IoC.Overrides;
  using NorveVia.UI.Framework.UiKit.Interactivity;
  using NorveVia.UI.Platform.Services.Interactivity;
  using NorveVia.UI.Platform.Services.ViewNavigation;
  using NorveVia.UI.Platform.Views.PathBrowsing.View;
  using NorveVia.UI.Platform.Views.PathBrowsing.ViewModel;
  using Microsoft.Win32;

  namespace NorveVia.Platform.UI.Services.ViewNavigation
  {
      [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
      public abstract class OtherFeaturesViewLauncherBase : IPathBrowseDialogLauncher
      {
          /// <summary>
          /// Used on every call to resolve view models, often with a DependencyOverride that
          /// injects the caller's arguments.
          /// </summary>
          protected readonly IUnityContainer _container;

          /// <summary>
          /// Created on first access by resolving WindowLauncher from the container; later calls
          /// reuse that same instance.
          /// </summary>
          protected readonly Lazy<WindowLauncher> _windowLauncher;

          protected OtherFeaturesViewLauncherBase(IUnityContainer container)
          {
              Guard.ArgumentIsNotNull(container, null, nameof(container));
              _container = container;
              // The method group defers resolution, so constructing this object never touches
              // WindowLauncher.
              _windowLauncher = new Lazy<WindowLauncher>(container.Resolve<WindowLauncher>);
          }

          public bool ShowRebootConfirmationView()
          {
              return _windowLauncher.Value
                  .ShowDialog<RebootConfirmationDialog, object>();
          }

          public void ShowDeviceGuardWarning()
          {
              _windowLauncher.Value
                  .ShowWindow<DeviceGuardWarning>();
          }

          public void ShowFileAdvisor(string path)
          {
              // The factory resolves a new FileAdvisorViewModel for each window; the two nulls
              // fill the middle parameters so that path reaches the last one.
              _windowLauncher.Value.ShowWindow<FileAdvisorWindow, FileAdvisorViewModel>(() => _container.Resolve<FileAdvisorViewModel>(), null, null, path);
          }

          public void ShowSaveFileOrFolderDialog(FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string, FileSystemPathObjectType, bool> callback)
          {
              Guard.ArgumentIsNotNull(parent, null, nameof(parent));
              Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings, null, nameof(fileOrFolderSelectionSettings));
              Guard.ArgumentIsNotNull(callback, null, nameof(callback));

              // The override makes the container inject this caller's settings instead of any
              // registered instance, and a new view model per call keeps one dialog's selection
              // from leaking into the next.
              var viewModel = _container.Resolve<FileSystemBrowseDialogViewModel>(new DependencyOverride<FileOrFolderSelectionSettings>(fileOrFolderSelectionSettings));

              // Window.GetWindow finds the window that hosts parent, so the dialog is modal to it.
              // The first delegate creates the dialog and the second shows it. GetValueOrDefault
              // turns a false or null result (cancel or close) into false, so the callback is
              // skipped.
              _windowLauncher.Value.ShowDialogModalForParent(Window.GetWindow(parent), () => new PathBrowseDialog {DataContext = viewModel},
                  dialog =>
                  {
                      if (dialog.ShowDialog().GetValueOrDefault())
                      {
                          callback(viewModel.SelectedPath, viewModel.SelectedPathType, viewModel.IsIncludeSubfolders);
                      }
                  });
          }

          public void ShowSelectFilesOrFoldersDialog(FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string[], FileSystemPathObjectType, bool> callback)
          {
              Guard.ArgumentIsNotNull(parent, null, nameof(parent));
              Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings, null, nameof(fileOrFolderSelectionSettings));
              Guard.ArgumentIsNotNull(callback, null, nameof(callback));

              var viewModel = _container.Resolve<FileSystemBrowseDialogViewModel>(new DependencyOverride<FileOrFolderSelectionSettings>(fileOrFolderSelectionSettings));
              // With multiple selection the result is read from SelectedPaths as an array instead
              // of SelectedPath.
              viewModel.SelectionMode = SelectionMode.Multiple;

              _windowLauncher.Value.ShowDialogModalForParent(Window.GetWindow(parent), () => new PathBrowseDialog {DataContext = viewModel},
                  dialog =>
                  {
                      // Set before ShowDialog, because the property affects how the window is
                      // shown; of the pickers here, only this one sets it.
                      dialog.ShowInTaskbar = false;
                      if (dialog.ShowDialog()
                          .GetValueOrDefault()) callback(viewModel.SelectedPaths, viewModel.SelectedPathType, viewModel.IsIncludeSubfolders);
                  });
          }

          public void ShowSelectFileOrFolderDialog(FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string, FileSystemPathObjectType, bool> callback)
          {
              Guard.ArgumentIsNotNull(parent, null, nameof(parent));
              Guard.ArgumentIsNotNull(fileOrFolderSelectionSettings, null, nameof(fileOrFolderSelectionSettings));
              Guard.ArgumentIsNotNull(callback, null, nameof(callback));

              var viewModel = _container.Resolve<FileSystemBrowseDialogViewModel>(new DependencyOverride<FileOrFolderSelectionSettings>(fileOrFolderSelectionSettings));

              _windowLauncher.Value.ShowDialogModalForParent(Window.GetWindow(parent), () => new PathBrowseDialog {DataContext = viewModel},
                  dialog =>
                  {
                      if (dialog.ShowDialog().GetValueOrDefault()) callback(viewModel.SelectedPath, viewModel.SelectedPathType, viewModel.IsIncludeSubfolders);
                  });
          }

          public void ShowSelectRegistryItemDialog(FrameworkElement parent, string title, string helpTopic, Action<RegistryItem> callback)
          {
              Guard.ArgumentIsNotNull(parent, null, nameof(parent));
              Guard.ArgumentIsNotNullOrEmpty(title, "title must not be null or empty", nameof(title));
              Guard.ArgumentIsNotNullOrEmpty(helpTopic, "helpTopic must not be null or empty", nameof(helpTopic));
              Guard.ArgumentIsNotNull(callback, null, nameof(callback));

              // Built directly rather than through the container, taking the validated title and
              // help topic.
              var viewModel = new RegistryBrowseDialogViewModel(title, helpTopic);

              _windowLauncher.Value.ShowDialogModalForParent(Window.GetWindow(parent), () => new PathBrowseDialog {DataContext = viewModel}, dialog =>
              {
                  if (dialog.ShowDialog()
                      .GetValueOrDefault())
                  {
                      // If nothing is selected, or the selected item's kind is None or Unknown,
                      // the result is a RegistryItem of the full path alone, as for a key node.
                      // Otherwise the result carries the selected item's key, value and kind. For
                      // example, a selected item whose kind is RegistryValueKind.None yields new
                      // RegistryItem(viewModel.FullPath).
                      var registryItem = !(viewModel.SelectedPathItem != null && viewModel.SelectedPathItem.RegistryValueKind != RegistryValueKind.None) || viewModel.SelectedPathItem.RegistryValueKind == RegistryValueKind.Unknown
                          ? new RegistryItem(viewModel.FullPath)
                          : new RegistryItem(viewModel.SelectedPathItem.Key, viewModel.SelectedPathItem.Value, viewModel.SelectedPathItem.RegistryValueKind);
                      callback(registryItem);
                  }
              });
          }

          public void ShowResetSettingsWizard()
          {
              // Shows the wizard without supplying a view model factory, so no options are
              // injected.
              _windowLauncher.Value.ShowWindow<ResetSettingsWizard>();
          }

          public void ShowResetSettingsWizard(ResetSettingsWizardOptions resetSettingsWizardOptions)
          {
              // The override hands the caller's options to the wizard's view model, which is
              // resolved fresh from the container for this window.
              _windowLauncher.Value.ShowWindow<ResetSettingsWizard, ResetSettingsWizardViewModel>(() => _container.Resolve<ResetSettingsWizardViewModel>(new DependencyOverride<ResetSettingsWizardOptions>(resetSettingsWizardOptions)));
          }
      }
  }
