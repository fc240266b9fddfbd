using NorveVia.Kis.UI.Services.ProductFeatures.Details;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// 020's reading of a component's status into a feature's availability and the reason it is
    /// blocked, as the product features provider reads it.
    /// </summary>
    public class FeatureExtensionsTests
    {
        [Theory]
        [InlineData(Status.Enabled, true)]
        [InlineData(Status.DisabledByLicenseExpired, true)]
        [InlineData(Status.DisabledBLRequired, true)]
        [InlineData(Status.OnlyAvailable, true)]
        [InlineData(Status.Disabled, false)]
        [InlineData(Status.DisabledByLicenseViolation, false)]
        public void AStatusTellsWhetherTheFeatureIsAvailable(Status status, bool available)
        {
            Assert.Equal(available, status.StatusToIsAvailable());
        }

        [Fact]
        public void AStatusOutsideTheTableThrows()
        {
            Assert.Throws<UnexpectedValueException>(() => Status.Running.StatusToIsAvailable());
        }

        [Theory]
        [InlineData(FeatureBlockReason.None, DisabledFeatureReason.None)]
        [InlineData(FeatureBlockReason.ByTier | FeatureBlockReason.ByDowngradeMode | FeatureBlockReason.ByWsc, DisabledFeatureReason.NotAvailableWithLicenseTier)]
        [InlineData(FeatureBlockReason.ByDowngradeMode | FeatureBlockReason.ByLimitedFunctionalityMode, DisabledFeatureReason.DowngradeMode)]
        [InlineData(FeatureBlockReason.ByLimitedFunctionalityMode | FeatureBlockReason.ByNoFunctionalityMode, DisabledFeatureReason.LimitedFunctionality)]
        [InlineData(FeatureBlockReason.ByNoFunctionalityMode | FeatureBlockReason.ByWsc, DisabledFeatureReason.NoFeatures)]
        [InlineData(FeatureBlockReason.ByWsc | FeatureBlockReason.ByMissingBrinenoAccount, DisabledFeatureReason.BlockedBySecurityCenter)]
        [InlineData(FeatureBlockReason.ByMissingBrinenoAccount, DisabledFeatureReason.Other)]
        public void SeveralBlockReasonsGiveTheFirstInPriorityOrder(FeatureBlockReason reasons, DisabledFeatureReason expected)
        {
            Assert.Equal(expected, reasons.ConvertToDisabledReason());
        }

        [Theory]
        [InlineData(FeatureBlockReason.ByNoFunctionalityMode, false, true)]
        [InlineData(FeatureBlockReason.ByWsc, true, true)]
        [InlineData(FeatureBlockReason.ByWsc, false, false)]
        [InlineData(FeatureBlockReason.ByMissingBrinenoAccount, true, false)]
        public void TheSecurityCenterCountsAsALicenceBlockOnlyWhenAsked(FeatureBlockReason reasons, bool checkWsc, bool blocked)
        {
            Assert.Equal(blocked, reasons.IsBlockedByLicense(checkWsc));
        }
    }
}
