/*
 * Manages selected files: batch start and stop calls pair around the silent add and remove calls,
 * and UpdateSelectedFilesSize refreshes the size.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Categories;

public interface ISelectedFilesController
{
    void StartSelectedFilesBatchUpdate();
    void StopSelectedFilesBatchUpdate();
    void UpdateSelectedFilesSize();
    void AddSelectedFileSilently(FileViewModel fileViewModel);
    void RemoveSelectedFileSilently(FileViewModel fileViewModel);
}
