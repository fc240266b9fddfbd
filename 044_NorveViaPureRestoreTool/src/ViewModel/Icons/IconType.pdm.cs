/*
 * Icon kinds, including the special folders Desktop and MyDocuments.
 */
namespace NorveVia.Pure.RestoreTool.ViewModel.Icons
{
  public enum IconType
  {
    Root,
    File,
    Folder,
    UsualFolder,
    Desktop,
    MyDocuments
  }
}
