using System;
using System.Linq;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Anticryptor;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// 041's anti-cryptor exclusion masks typed as a block: one enabled mask a non-blank line, the
    /// wrong ones listed line by line; the block is valid only with at least one mask and no wrong one.
    /// </summary>
    public class AnticryptorMaskedExclusionsListTests
    {
        [Fact]
        public void EachLineIsOneEnabledMaskAndTheWrongOnesAreListed()
        {
            var nl = Environment.NewLine;
            var list = new MaskedExclusionsList { MasksListString = $@"C:\Data\*.doc{nl}{nl}C:\**/*{nl}D:\Temp\" };

            Assert.Equal(new[] { @"C:\Data\*.doc", @"C:\**/*", @"D:\Temp\" }, list.Exclusions.Select(e => e.Exclusion));
            Assert.All(list.Exclusions, e => Assert.True(e.Enabled));
            Assert.Equal(@"C:\**/*", list.InvalidMasks);
            Assert.True(list.IsAnyMaskInvalid);
            Assert.False(list.IsValid());
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("", false)]
        [InlineData(@"C:\Data\*.doc", true)]
        public void TheBlockNeedsAtLeastOneMask(string text, bool expected)
        {
            var list = new MaskedExclusionsList();
            if (text != null)
                list.MasksListString = text;

            Assert.Equal(expected, list.IsValid());
        }
    }
}
