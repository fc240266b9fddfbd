using System;
using NorveVia.Kes.UI.Services.Validators;
using NorveVia.UI.Platform.Services.Interactivity;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// A path mask must be given, start at a drive root or an environment variable, and keep that
    /// start once the variables are expanded.
    /// </summary>
    public class MaskedPathValidatorTests
    {
        [Theory]
        [InlineData("", PathValidationError.Empty)]
        [InlineData("   ", PathValidationError.Empty)]
        [InlineData(@"Logs\*.txt", PathValidationError.IncorrectFormat)]
        [InlineData(@"C:\Logs\*?.txt", PathValidationError.IncorrectFormat)]
        [InlineData(@"C:\Logs\\*.txt", PathValidationError.IncorrectFormat)]
        public void MaskIsRejectedWithItsError(string path, PathValidationError expected)
        {
            Assert.Equal(expected, MaskedPathValidator.Validate(path));
        }

        [Fact]
        public void VariableThatExpandsToARelativePathIsRejected()
        {
            Environment.SetEnvironmentVariable("KES_TEST_MASK_ROOT", "relative");
            try
            {
                Assert.Equal(PathValidationError.IncorrectFormat, MaskedPathValidator.Validate(@"%KES_TEST_MASK_ROOT%\*.log"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("KES_TEST_MASK_ROOT", null);
            }
        }
    }
}
