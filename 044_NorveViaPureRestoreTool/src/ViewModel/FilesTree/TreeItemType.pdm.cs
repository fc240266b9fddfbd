/*
 * Kind of node in the files tree: root, folder or file.
 */
namespace NorveVia.Pure.RestoreTool.ViewModel.FilesTree
{
  public enum TreeItemType
  {
    Root,
    Folder,
    File
  }
}
