/*
 * Pairs a three-state checked value with a flag saying whether that value is cached.
 */
namespace NorveVia.Pure.RestoreTool.ViewModel.FilesTree;

public struct CheckedState
{
    public bool? IsChecked { get; set; }
    public bool IsCached { get; set; }
}
