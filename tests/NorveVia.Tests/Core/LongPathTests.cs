using System.Linq;
using NorveVia.UI.Core.LongNameIO;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class LongPathTests
    {
        [Theory]
        [InlineData(@"C:\a\.\b\..\c", @"\\?\C:\a\c")]
        [InlineData(@"C:/a/b/", @"\\?\C:\a\b\")]
        [InlineData(@"\\srv\share\a\..\b", @"\\?\UNC\srv\share\b")]
        [InlineData(@"\\?\C:\a", @"\\?\C:\a")]
        public void Normalize_GivesTheLongFormWithDotsResolved(string path, string expected)
        {
            Assert.Equal(expected, LongPath.Normalize(path));
        }

        [Fact]
        public void Normalize_RejectsEmptyAndInvalidPaths()
        {
            var e = Assert.Throws<System.ArgumentException>(() => LongPath.Normalize(" ", "sourcePath"));
            Assert.Equal("sourcePath", e.ParamName);
            Assert.Throws<System.ArgumentException>(() => LongPath.Normalize(@"C:\a|b"));
            Assert.Throws<System.IO.PathTooLongException>(() => LongPath.Normalize(@"C:\" + new string('a', LongPath.MaxPathLength)));
        }

        [Theory]
        [InlineData(@"C:\dir\file.txt", LongPathValidationFlags.None, true)]
        [InlineData(@"C:\dir\file.txt:stream", LongPathValidationFlags.None, true)]
        [InlineData(@"C:\dir\file.txt:stream", LongPathValidationFlags.NotNtfsStreamName, false)]
        [InlineData(@"C:\dir.\file", LongPathValidationFlags.ValidForShell, false)]
        [InlineData(@"C:\dir\*.txt", LongPathValidationFlags.None, false)]
        [InlineData("", LongPathValidationFlags.None, false)]
        public void IsValid_AppliesTheRequestedChecks(string path, LongPathValidationFlags flags, bool expected)
        {
            Assert.Equal(expected, LongPath.IsValid(path, flags));
        }

        [Fact]
        public void RootsAndParents_OfDriveAndUncPaths()
        {
            Assert.Equal(@"\\srv\share\", LongPath.GetPathRoot(@"\\srv\share\a\b"));
            Assert.Equal(@"\\?\UNC\srv\share\", LongPath.GetPathRoot(@"\\?\UNC\srv\share\a"));
            Assert.Equal(@"C:\a", LongPath.GetParentPathUnchecked(@"C:\a\b\"));
            Assert.Equal(@"C:\", LongPath.GetParentPathUnchecked(@"C:\a"));
            Assert.Equal(new[] { @"C:\a\b", @"C:\a", @"C:\" }, LongPath.GetPathsToRoot(@"C:\a\b\").ToArray());
            Assert.True(LongPath.IsUncPath(@"\\?\UNC\srv\share"));
            Assert.False(LongPath.IsUncPath(@"\\?\C:\a"));
            Assert.False(LongPath.CanBeNetworkPath(@"C:\a"));
            Assert.Equal(@"C:\a\b\c", LongPath.Combine(@"C:\a\", "b", @"c"));
            Assert.Equal(@"D:\x", LongPath.Combine(@"C:\a", @"D:\x"));
        }

        [Fact]
        public void TryResolveDevicePath_PassesValidPlainPathsAndRefusesInvalidOnes()
        {
            Assert.Equal(@"C:\a", LongPath.TryResolveDevicePath(@"C:\a").Value);
            Assert.False(LongPath.TryResolveDevicePath(@"C:\a|b").HasValue);
            Assert.False(LongPath.TryResolveDevicePath(" ").HasValue);
        }

        [Theory]
        [InlineData("vault", LongPathValidationFlags.IsNotDotOrDotDot, true)]
        [InlineData("..", LongPathValidationFlags.IsNotDotOrDotDot, false)]
        [InlineData(".", LongPathValidationFlags.CheckNotEmpty | LongPathValidationFlags.IsNotDotOrDotDot, false)]
        [InlineData("..", LongPathValidationFlags.None, true)]
        public void IsFileNameValid_RefusesDotNamesOnlyWhenAsked(string name, LongPathValidationFlags flags, bool expected)
        {
            Assert.Equal(expected, LongPathFile.IsFileNameValid(name, flags));
        }
    }
}
