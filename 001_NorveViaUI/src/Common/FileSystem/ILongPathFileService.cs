/*
 * File-level long-path helpers: testing existence, extracting the file name, and validating a name
 * against validation flags.
 */
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Common.FileSystem
{
    public interface ILongPathFileService
    {
        bool Exists(string path);
        string GetFileName(string path);
        bool IsFileNameValid(string fileName, LongPathValidationFlags validationFlags);
    }
}
