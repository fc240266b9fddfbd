/*
 * Moves the given files to the Recycle Bin, with hWndOwner as owner window handle, returning an
 * IEnumerable of FileViewModel.
 */
using System.Collections.Generic;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace;

public interface IRecycleBinRemover
{
    IEnumerable<Common.FileViewModel> MoveFilesToRecycleBin(nint hWndOwner, Common.FileViewModel[] files);
}
