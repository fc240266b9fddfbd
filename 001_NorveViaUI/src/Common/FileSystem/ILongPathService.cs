/*
 * String operations on long paths: a drive-root test, trailing-slash removal, checked and
 * unchecked parent lookup, expanding substituted paths, validation, and a network-path test.
 */
using NorveVia.UI.Core.LongNameIO;

namespace NorveVia.UI.Common.FileSystem
{
    public interface ILongPathService
    {
        bool IsDriveRoot(string path);
        string RemoveTrailingSlash(string path);
        string GetParentPath(string path);
        string TryExpandSubstitutedPath(string path);
        bool IsValid(string path, LongPathValidationFlags validationFlags);
        bool CanBeNetworkPath(string path);
        string GetParentPathUnchecked(string path);
    }
}
