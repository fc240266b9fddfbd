namespace NorveVia.UI.Core.FileSystem
{
    /// <summary>
    /// File system operations that the localization engine looks its files up with.
    /// </summary>
    public interface IFileSystem
    {
        bool DirectoryExists(string directoryPath);

        bool FileExists(string filePath);

        string ReadAllFile(string path);
    }
}
