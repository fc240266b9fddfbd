namespace NorveVia.UI.Core;

/// <summary>
/// Позволяет открывать заданный каталог в проводнике windows
/// </summary>
public interface IExplorerLauncher
{
    /// <summary>
    /// Opens the given folder itself in the Windows file explorer.
    /// </summary>
    void OpenDirectory(string directoryPath);

    /// <summary>
    /// Takes a single drive letter, not a path.
    /// </summary>
    void OpenRootDirectory(char diskLetter);

    /// <summary>
    /// The two "WithFocus" variants take the item to select rather than the folder to open.
    /// </summary>
    void OpenWithFocusOnDirectory(string directoryPath);

    void OpenWithFocusOnFile(string filePath);
}
