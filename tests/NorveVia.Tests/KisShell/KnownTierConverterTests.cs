using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using Xunit;
using Converter = NorveVia.Kis.UI.Services.KnownTierConverter.KnownTierConverter;

namespace NorveVia.Tests.KisShell
{
    public class KnownTierConverterTests
    {
        [Fact]
        public void EveryPromotableTierHasAKnownTierOfTheSameNameAndValue()
        {
            foreach (PromotableTier tier in Enum.GetValues(typeof(PromotableTier)))
            {
                var known = new Converter().FromPromotableTier(tier);

                Assert.Equal((uint)tier, (uint)known);
                Assert.True(Enum.IsDefined(typeof(KnownTiers), tier.ToString()));
            }
        }
    }
}
