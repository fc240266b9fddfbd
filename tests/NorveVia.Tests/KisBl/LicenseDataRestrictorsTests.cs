using System.Reflection;
using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Account.Services.Restrictors;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using Xunit;
using LicenseState = NorveVia.Platform.NativeInterop.Eka.Bl.LicenseState;

namespace NorveVia.Tests.KisBl
{
    /// <summary>
    /// Licence restrictions that need facts about the licence or the account refuse when those
    /// facts cannot be read: no licence data, no trial term, no connection status.
    /// </summary>
    public class LicenseDataRestrictorsTests
    {
        private static readonly LicenseManagerFacadeState NoLicenseData = new()
        {
            ActiveLicense = new PrimaryLicenseState { State = LicenseState.TrialActive, Data = null },
        };

        [Fact]
        public void WithoutLicenseDataNeitherProviderUrlRuleNorATrialTermHolds()
        {
            var providerUrl = new ProviderUrlLicenseRestrictor();

            Assert.False(providerUrl.IsSatisfy(LicenseRestriction.HasProviderUrl, NoLicenseData));
            Assert.False(providerUrl.IsSatisfy(LicenseRestriction.HasNoProviderUrl, NoLicenseData));
            Assert.False(new TrialTermsLicenseRestrictor().IsSatisfy(LicenseRestriction.TrialYearLicenseTerm, NoLicenseData));
        }

        /// <summary>Answers a status of Registered but reports the read as failed.</summary>
        public class FailedStatusRead : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                args[0] = ConnectionStatus.Registered;
                return false;
            }
        }

        [Fact]
        public void AnUnreadableAccountConnectionStatusIsNotARegisteredAccount()
        {
            var client = DispatchProxy.Create<IUcpClient, FailedStatusRead>();

            Assert.False(new BrinenoStatusLicenseRestrictor(client).IsSatisfy(LicenseRestriction.BRINENO_IS_NOT_REGISTERED, new LicenseManagerFacadeState()));
        }
    }
}
