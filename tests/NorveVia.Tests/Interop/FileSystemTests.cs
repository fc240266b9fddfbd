using NorveVia.Platform.NativeInterop.Eka.FileSystem;
using Xunit;

namespace NorveVia.Tests.Interop
{
    /// <summary>
    /// Path containment as the interop's file system helpers judge it.
    /// </summary>
    public class FileSystemTests
    {
        [Fact]
        public void IsParentDirectory_StopsAtASeparator()
        {
            Assert.True(FileSystem.IsParentDirectory(@"C:\dir", @"C:\dir\file.txt"));
            Assert.False(FileSystem.IsParentDirectory(@"C:\dir", @"C:\dirx\file.txt"));
        }
    }
}
