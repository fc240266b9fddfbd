using NorveVia.Kes.UI.SystemIntegrityMonitor.Services.Validators;
using NorveVia.UI.Platform.Services.Interactivity;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// An integrity-monitor path mask must be given and not be in the list yet (compared as
    /// written), then start at a drive root or an environment variable.
    /// </summary>
    public class SimMaskedPathValidatorsTests
    {
        [Theory]
        [InlineData(" ", PathValidationError.Empty)]
        [InlineData(@"C:\Logs\*.txt", PathValidationError.NotUnique)]
        [InlineData(@"Logs\*.txt", PathValidationError.IncorrectFormat)]
        [InlineData(@"C:\Logs\***.txt", PathValidationError.IncorrectFormat)]
        public void MaskIsRejectedWithItsError(string path, PathValidationError expected)
        {
            Assert.Equal(expected, SimMaskedPathValidators.IsValidAndUnique(path, new[] { @"C:\Logs\*.txt" }));
        }
    }
}
