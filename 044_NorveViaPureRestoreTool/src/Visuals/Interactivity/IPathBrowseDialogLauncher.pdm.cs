/*
 * Opens path browsing dialogs over a parent element for saving or picking one file or folder,
 * picking several, or picking a registry item. The path callbacks receive the chosen path or
 * paths, the object type and a bool flag, and the registry callback receives the chosen item.
 */
using System;
using System.Windows;

using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
  public interface IPathBrowseDialogLauncher
  {
    void ShowSaveFileOrFolderDialog(FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string, FileSystemPathObjectType, bool> callback);
    void ShowSelectFileOrFolderDialog(FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string, FileSystemPathObjectType, bool> callback);
    void ShowSelectFilesOrFoldersDialog(FrameworkElement parent, FileOrFolderSelectionSettings fileOrFolderSelectionSettings, Action<string[], FileSystemPathObjectType, bool> callback);
    void ShowSelectRegistryItemDialog(FrameworkElement parent, string title, string helpTopic, Action<RegistryItem> callback);
  }
}
