using System;
using NorveVia.Kis.UI.FileShredder.Services;
using NorveVia.Kis.UI.FileShredder.Services;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.NativeMethods;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class AvzScriptBuilderTests
    {
        private sealed class Paths : ILongPathFileService, ILongPathDirectoryService
        {
            public string File, Directory;
            bool ILongPathFileService.Exists(string path) => path == File;
            bool ILongPathDirectoryService.Exists(string path) => path == Directory;
            public string GetFileName(string path) => path;
            public bool IsFileNameValid(string fileName, LongPathValidationFlags validationFlags) => true;
            public bool TryCreateHierarchically(string path, out Win32Errors error) { error = default; return false; }
        }

        private static AvzScriptBuilder Builder(Paths paths) => new AvzScriptBuilder(paths, paths);

        [Fact]
        public void FileScriptQuotesThePathAndNamesTheWipeAlgorithm()
        {
            var script = Builder(new Paths { File = @"C:\O'Neil.txt" }).BuildScript(@"C:\O'Neil.txt", WipeMethod.Gost);

            Assert.Equal(@"begin DeleteFileSecure('C:\O''Neil.txt', 'E RF YTYSX'); end.", script.Value);
        }

        [Fact]
        public void DirectoryIsEmptiedThenDeletedAndAMissingPathGivesNone()
        {
            var builder = Builder(new Paths { Directory = @"C:\d" });

            Assert.Equal(@"begin DeleteFileMask('C:\d', '*', true, 'RFKFRF YTYFSX'); DeleteDirectory('C:\d', 'RFKFRF YTYFSX'); end.",
                builder.BuildScript(@"C:\d", WipeMethod.Wipe525022M).Value);
            Assert.False(builder.BuildScript(@"C:\none", WipeMethod.Quick).HasValue);
        }

        [Fact]
        public void UnmappedWipeMethodAndEmptyPathThrow()
        {
            var builder = Builder(new Paths { File = "f" });

            Assert.Throws<ArgumentOutOfRangeException>(() => builder.BuildScript("f", (WipeMethod)99));
            Assert.ThrowsAny<ArgumentException>(() => builder.BuildScript("", WipeMethod.Quick));
        }
    }
}
