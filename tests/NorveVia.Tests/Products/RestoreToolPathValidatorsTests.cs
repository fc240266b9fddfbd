using NorveVia.Pure.RestoreTool.Visuals.Interactivity;
using Xunit;

namespace NorveVia.Tests.Products
{
    /// <summary>
    /// The restore tool's browse-field validators, up to the file-system lookup: blank and
    /// over-long input first, then what each field refuses or takes without a lookup.
    /// </summary>
    public class RestoreToolPathValidatorsTests
    {
        [Theory]
        [InlineData(@"\\srv\share\dir", PathValidationError.None)]
        [InlineData("https://example.com/vault", PathValidationError.None)]
        [InlineData(@"C:\dir\fi|e.txt", PathValidationError.IncorrectFormat)]
        [InlineData(" ", PathValidationError.Empty)]
        public void AnyPathFieldTakesSharesAndUrisUnchecked(string path, PathValidationError expected)
        {
            Assert.Equal(expected, PathValidators.IsValid(path));
        }

        [Fact]
        public void ALengthPastTheLongPathLimitIsTooLong()
        {
            Assert.Equal(PathValidationError.IsTooLong, PathValidators.IsValid(@"C:\" + new string('a', 32767)));
        }

        [Fact]
        public void LocalFieldsRefuseNetworkPathsBeforeAnyLookup()
        {
            Assert.Equal(PathValidationError.NetworkNotAllowed, PathValidators.IsLocal(@"\\srv\share\dir"));
            Assert.Equal(PathValidationError.NetworkNotAllowed, PathValidators.IsNewOrExistingLocalDirectory(@"\\srv\share\dir"));
        }

        [Fact]
        public void ASearchMaskNeedsNoLookup()
        {
            Assert.Equal(PathValidationError.None, PathValidators.IsSearchMaskOrExists(@"C:\dir\*.txt"));
        }

        [Theory]
        [InlineData(@"C:\", PathValidationError.IsFullDrive)]
        [InlineData(@"C:\dir", PathValidationError.None)]
        [InlineData("", PathValidationError.Empty)]
        public void AWholeDriveIsRefused(string path, PathValidationError expected)
        {
            Assert.Equal(expected, PathValidators.IsNotFullDrive(path));
        }
    }
}
