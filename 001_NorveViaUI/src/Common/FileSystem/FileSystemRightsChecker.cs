/*
 * Tests whether a directory is writable by creating a throwaway file in it, reporting false
 * instead of throwing.
 */
using NorveVia.UI.Framework.Extensions.Exceptions;
using System;
using System.IO;

namespace NorveVia.UI.Common.FileSystem;

public sealed class FileSystemRightsChecker : IFileSystemRightsChecker
{
    public bool CanWriteToDirectory(string directoryPath)
    {
        try
        {
            // A random name avoids clashes, and DeleteOnClose removes the file on dispose; any
            // exception, such as access denied or a missing directory, yields false.
            using (File.Create(Path.Combine(directoryPath, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose)) { }
            return true;
        }
        catch (Exception ex)
        {
            ex.TraceExceptionSuppressed();
            return false;
        }
    }
}
