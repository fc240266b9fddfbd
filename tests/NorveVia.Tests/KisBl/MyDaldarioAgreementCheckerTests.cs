using System.Collections.Generic;
using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using Xunit;

namespace NorveVia.Tests.KisBl
{
    /// <summary>
    /// Whether activation must ask for the account agreement: only in GDPR regions, and not when
    /// an agreement that covers the desired kind is already accepted.
    /// </summary>
    public class MyDaldarioAgreementCheckerTests
    {
        private sealed class Environment : IEnvironment
        {
            public string Gdpr;

            public string ExpandEnvironmentString(string stringForExpand) =>
                stringForExpand == "%UseGDPR%" && Gdpr != null ? Gdpr : stringForExpand;
        }

        private static bool IsRequired(BrinenoAgreementType desired, bool gdpr, BrinenoAgreementType? accepted, params AgreementType[] acceptedAgreements)
        {
            var environment = new ProductEnvironment(new Environment { Gdpr = gdpr ? "1" : null }, ProductType.DaldarioInternetSecurity);
            var acceptedSet = new HashSet<AgreementType>(acceptedAgreements);

            return MyDaldarioAgreementChecker.IsAgreementAcceptanceRequired(desired, environment, acceptedSet.Contains, accepted, null);
        }

        [Theory]
        [InlineData(BrinenoAgreementType.MyDaldarioConnection, false)]
        [InlineData(BrinenoAgreementType.Undefined, true)]
        public void NothingIsAskedOutsideGdprRegionsOrWithoutADesiredAgreement(BrinenoAgreementType desired, bool gdpr)
        {
            Assert.False(IsRequired(desired, gdpr, null));
        }

        [Theory]
        [InlineData(BrinenoAgreementType.MyDaldarioConnection, new AgreementType[0], true)]
        [InlineData(BrinenoAgreementType.MyDaldarioConnection, new[] { AgreementType.DataProcessing }, false)]
        [InlineData(BrinenoAgreementType.MyDaldarioConnection, new[] { AgreementType.MyDaldarioLicensing }, false)]
        [InlineData(BrinenoAgreementType.GenericLicense, new[] { AgreementType.DataProcessing }, true)]
        [InlineData(BrinenoAgreementType.GenericLicense, new[] { AgreementType.MyDaldarioLicensing }, false)]
        [InlineData(BrinenoAgreementType.Login, new[] { AgreementType.DataProcessing, AgreementType.MyDaldarioLicensing }, true)]
        public void AnAcceptedAgreementCoveringTheDesiredKindIsEnough(BrinenoAgreementType desired, AgreementType[] accepted, bool expected)
        {
            Assert.Equal(expected, IsRequired(desired, true, null, accepted));
        }

        [Theory]
        [InlineData(BrinenoAgreementType.MyDaldario, true, false)]
        [InlineData(BrinenoAgreementType.MyDaldario, false, true)]
        [InlineData(BrinenoAgreementType.GenericLicense, true, true)]
        public void TheAccountAgreementNeedsAnAccountLicenseAndTheAcceptedLicensingAgreement(BrinenoAgreementType current, bool licensingAccepted, bool expected)
        {
            var accepted = licensingAccepted ? new[] { AgreementType.MyDaldarioLicensing } : new AgreementType[0];

            Assert.Equal(expected, IsRequired(BrinenoAgreementType.MyDaldario, true, current, accepted));
        }
    }
}
