/*
 * Owns selectable files. Adding returns a bool result, removing returns nothing, and a
 * DefaultIconProvider is shared.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;

public interface IFileOwner
{
    DefaultIconProvider DefaultIconProvider { get; }
 
    bool AddSelectedFile(FileViewModel fileViewModel);
    void RemoveSelectedFile(FileViewModel fileViewModel);
}
