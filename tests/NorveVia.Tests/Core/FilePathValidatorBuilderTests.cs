using NorveVia.UI.Core.Validation.FilePath;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// The file path validator of the exclusion and scan-object lists: wildcards only where allowed,
    /// an archive's inner path checked on its own.
    /// </summary>
    public class FilePathValidatorBuilderTests
    {
        [Theory]
        [InlineData(" ", FilePathValidationError.Empty)]
        [InlineData(@"C:\dir\file.txt", FilePathValidationError.Ok)]
        [InlineData(@"C:\dir\*.txt", FilePathValidationError.InvalidFormat)]
        [InlineData(@"C:\dir\fi|e.txt", FilePathValidationError.InvalidFormat)]
        public void APlainValidatorRefusesWildcards(string path, FilePathValidationError expected)
        {
            Assert.Equal(expected, new FilePathValidatorBuilder().Validate(path));
        }

        [Theory]
        [InlineData(@"C:\dir\*.txt", FilePathValidationError.Ok)]
        [InlineData(@"C:\**\fil?.txt", FilePathValidationError.Ok)]
        [InlineData(@"C:\dir\***.txt", FilePathValidationError.InvalidFormat)]
        public void WildcardsStandForANameButThreeStarsDoNot(string path, FilePathValidationError expected)
        {
            Assert.Equal(expected, new FilePathValidatorBuilder().AllowWildcards().Validate(path));
        }

        [Theory]
        [InlineData(@"C:\a.zip/dir/f.txt", FilePathValidationError.Ok)]
        [InlineData(@"C:\a.zip/dir/f<.txt", FilePathValidationError.InvalidFormat)]
        [InlineData(@"C:\a<.zip/dir/f.txt", FilePathValidationError.InvalidFormat)]
        public void BothTheArchiveAndItsInnerPathMustBeValid(string path, FilePathValidationError expected)
        {
            Assert.Equal(expected, new FilePathValidatorBuilder().AllowArchiveInternalStructure().Validate(path));
        }
    }
}
