/*
 * Two delete commands: one deletes permanently, one moves files to the Recycle Bin.
 */
using System.Windows.Input;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;

public interface IDeleteFile
{
    public ICommand DeleteFilesPermanently { get; }
    public ICommand DeleteFilesToRecycleBin { get; }
}
