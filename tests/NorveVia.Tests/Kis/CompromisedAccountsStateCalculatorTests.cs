using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator;
using NorveVia.Kis.UI.PremiumServices.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;
using TaskSettings = NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase.TaskSettings;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's compromised-accounts tile state (the bank-card tile, as the program builds it): which
    /// blocking reason the tile shows when several hold at once.
    /// </summary>
    public class CompromisedAccountsStateCalculatorTests
    {
        [Theory]
        [InlineData("IsBlockedByCountryRestrictions IsBlockedByNoFunctionalityMode", false, CompromisedAccountTileStatus.CountryRestrictions)]
        [InlineData("IsBlockedByNoFunctionalityMode", false, CompromisedAccountTileStatus.NotAvailable)]
        [InlineData("IsBlockedByLimitedFunctionalityMode IsBlockedByMissingBrinenoAccount", true, CompromisedAccountTileStatus.LicenseExpired)]
        [InlineData("IsBlockedByMissingBrinenoAccount IsBlockedByRegisteringBrinenoAccount", true, CompromisedAccountTileStatus.Unauthorized)]
        [InlineData("IsBlockedByRegisteringBrinenoAccount IsBlockedByUnacceptedBrinenoFeaturesAgreement", true, CompromisedAccountTileStatus.RegisteringBrineno)]
        [InlineData("IsBlockedByUnacceptedBrinenoFeaturesAgreement", true, CompromisedAccountTileStatus.NotAcceptedBrinenoAgreement)]
        [InlineData("", true, CompromisedAccountTileStatus.LicenseExpired)]
        public void ABlockedOrHiddenTileShowsItsFirstReason_WithoutReadingTheSettings(string reasons, bool visible, CompromisedAccountTileStatus expected)
        {
            var feature = DispatchProxy.Create<IProductFeature, FakeProxy>();
            var featureValues = ((FakeProxy)(object)feature).Values;
            featureValues["IsBlocked"] = true;
            foreach (var reason in reasons.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                featureValues[reason] = true;

            var features = DispatchProxy.Create<IProductFeaturesProvider, FakeProxy>();
            ((FakeProxy)(object)features).Values["GetFeatureById"] = feature;
            var visibility = DispatchProxy.Create<ITileVisibilityProvider, FakeProxy>();
            ((FakeProxy)(object)visibility).Values["IsVisible"] = visible;
            var visibilityFactory = DispatchProxy.Create<ITileVisibilityProviderFactory, FakeProxy>();
            ((FakeProxy)(object)visibilityFactory).Values["Create"] = visibility;

            var calculator = new CompromisedBankCardsStateCalculator(
                new Lazy<MonitoringTaskSettingsBase<TaskSettings>>(() => throw new InvalidOperationException("settings read")),
                features,
                visibilityFactory,
                (AccountOverviewFactory)RuntimeHelpers.GetUninitializedObject(typeof(AccountOverviewFactory)),
                DispatchProxy.Create<ICompromisedBankCardStorageService, FakeProxy>());

            Assert.Equal(expected, calculator.Calculate());
            Assert.Equal(new object[] { FeatureId.CompromisedAccountsBankCard }, ((FakeProxy)(object)features).Args["GetFeatureById"]);
            Assert.Equal(FeatureCardTileType.CompromisedBankCard, ((FakeProxy)(object)visibilityFactory).Args["Create"][1]);
        }
    }
}
