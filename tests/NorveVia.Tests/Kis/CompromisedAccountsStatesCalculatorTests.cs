using System.Collections.Generic;
using System.Reflection;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.CompromisedAccounts.StatesCalculator;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's compromised accounts state: availability, then manual check, then the first block
    /// reason in order, and with the promo hidden the number of checked e-mails decides.
    /// </summary>
    public class CompromisedAccountsStatesCalculatorTests
    {
        public class Features : DispatchProxy
        {
            public readonly Dictionary<FeatureId, IProductFeature> ById = new Dictionary<FeatureId, IProductFeature>();

            protected override object Invoke(MethodInfo targetMethod, object[] args) => ById[(FeatureId)args[0]];
        }

        private static IProductFeature Feature(params string[] flags)
        {
            var feature = DispatchProxy.Create<IProductFeature, FakeProxy>();
            foreach (var flag in flags)
                ((FakeProxy)(object)feature).Values[flag] = true;
            return feature;
        }

        // NaviPro with the full feature unavailable hides the promo, so no settings are read.
        private static CompromisedAccountsState Calculate(IProductFeature core, IProductFeature manualCheck, int emails = 0)
        {
            var features = DispatchProxy.Create<IProductFeaturesProvider, Features>();
            var byId = ((Features)(object)features).ById;
            byId[FeatureId.CompromisedAccounts] = core;
            byId[FeatureId.CompromisedAccountsManualCheck] = manualCheck;
            byId[FeatureId.CompromisedAccountsFull] = Feature();
            var storage = DispatchProxy.Create<ICompromisedEmailStorageService, FakeProxy>();
            ((FakeProxy)(object)storage).Values["GetRegularVisibleEmails"] = new List<DetectedCompromisedAccountData>(new DetectedCompromisedAccountData[emails]);

            return new CompromisedAccountsStatesCalculator(ProductType.NaviPro, DispatchProxy.Create<ISettingsManager, FakeProxy>(), features, storage).CalculateState();
        }

        [Theory]
        [InlineData(false, CompromisedAccountsState.NotAvailable)]
        [InlineData(true, CompromisedAccountsState.ManualCheckMode)]
        public void AvailabilityComesBeforeManualCheckAndManualCheckBeforeABlock(bool coreAvailable, CompromisedAccountsState expected)
        {
            var core = coreAvailable ? Feature("IsAvailable", "IsBlocked") : Feature("IsBlocked");

            Assert.Equal(expected, Calculate(core, Feature("IsAvailable")));
        }

        [Theory]
        [InlineData("IsBlockedByUnacceptedBrinenoFeaturesAgreement,IsBlockedByMissingBrinenoAccount", CompromisedAccountsState.NotAcceptedBrinenoAgreement)]
        [InlineData("IsBlockedByMissingBrinenoAccount,IsBlockedByRegisteringBrinenoAccount", CompromisedAccountsState.Unauthorized)]
        [InlineData("IsBlockedByRegisteringBrinenoAccount", CompromisedAccountsState.RegisteringBrineno)]
        [InlineData("IsBlockedByTier", CompromisedAccountsState.Blocked)]
        public void ABlockedFeatureShowsItsFirstReason(string reasons, CompromisedAccountsState expected)
        {
            var core = Feature(("IsAvailable,IsBlocked," + reasons).Split(','));

            Assert.Equal(expected, Calculate(core, Feature("IsAvailable", "IsBlocked")));
        }

        [Theory]
        [InlineData(0, CompromisedAccountsState.EnabledNone)]
        [InlineData(1, CompromisedAccountsState.EnabledSingle)]
        [InlineData(2, CompromisedAccountsState.EnabledMany)]
        public void WithThePromoHiddenTheCheckedEmailsDecide(int emails, CompromisedAccountsState expected)
        {
            Assert.Equal(expected, Calculate(Feature("IsAvailable"), Feature(), emails));
        }
    }
}
