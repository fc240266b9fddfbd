using NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor.RegistryMonitoringObjects;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// The recursive marker of a monitored registry key: only a trailing "\**" marks it, and cutting
    /// it keeps the separator.
    /// </summary>
    public class RecursivePathTests
    {
        [Theory]
        [InlineData(@"HKLM\Soft\**", true, @"HKLM\Soft\")]
        [InlineData(@"HKLM\Soft**", false, @"HKLM\Soft**")]
        [InlineData(@"HKLM\Soft", false, @"HKLM\Soft")]
        public void OnlyATrailingBackslashStarStarIsCut(string path, bool recursive, string cut)
        {
            Assert.Equal(recursive, RecursivePath.HasRecursiveTag(path));
            Assert.Equal(cut, RecursivePath.CutRecursiveTagIfNeed(path));
        }
    }
}
