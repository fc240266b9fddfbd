using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Kis.UI.Agreements.Tfu.Window.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The terms-update wizard's pages: in GDPR regions one page per changed agreement in a fixed
    /// order after Welcome, elsewhere one page for all; the EULA only when its main text is not
    /// accepted; a declined account agreement asks for confirmation.
    /// </summary>
    public class WindowTfuStateMachineTests
    {
        private sealed class Environment : IEnvironment
        {
            public bool Gdpr;

            public string ExpandEnvironmentString(string stringForExpand) =>
                stringForExpand == "%UseGDPR%" && Gdpr ? "1" : stringForExpand;
        }

        private sealed class Proxy : IAgreementsManagerProxy
        {
            public List<string> Changed = new List<string>();
            public bool MainEulaAccepted;
            public bool HasChangedTfuAgreements => Changed.Count > 0;
            public event Action<AcceptanceFactProxy> OnAcceptanceFactChanged { add { } remove { } }
            public void RegisterAcceptanceFact(AcceptanceFactProxy fact) { }
            public bool RegisterAcceptanceFactSync(AcceptanceFactProxy fact) => true;
            public bool RegisterAcceptanceFactsSync(IEnumerable<AcceptanceFactProxy> facts) => true;
            public AcceptanceFactProxy GetAcceptanceFact(string agreement) => new() { AgreementId = agreement };
            public AcceptanceFactProxy GetMainAcceptanceFact(string agreement) => new() { AgreementId = agreement, Accepted = MainEulaAccepted };
            public AgreementProxy[] GetAllAgreements() => [];
            public List<string> GetTfuAgreementsForRead() => [];
            public List<string> GetChangedAfterTfuAgreements() => Changed;
            public string GetAgreementPath(string type) => string.Empty;
            public string GetAgreementPathForFeatureSet(FeatureSet targetFeatureSet, string type) => string.Empty;
            public string GetAcceptedAgreementPath(string type) => null;
            public bool AreAgreementsEqual(string type, FeatureSet featureSet1, FeatureSet featureSet2) => true;
            public bool IsGdprRegion() => false;
            public Dictionary<AgreementType, string> GetAgreementsIdsMap() => new()
            {
                [AgreementType.Eula] = "eula",
                [AgreementType.Ksn] = "ksn",
                [AgreementType.Marketing] = "marketing",
                [AgreementType.MyDaldario] = "account",
            };
        }

        private static WindowTfuStateMachine Create(bool gdpr, bool mainEulaAccepted, bool accountAccepted, params string[] changed)
        {
            var environment = new ProductEnvironment(new Environment { Gdpr = gdpr }, ProductType.DaldarioInternetSecurity);
            var manager = new AgreementsManager(new Proxy { Changed = changed.ToList(), MainEulaAccepted = mainEulaAccepted }, environment);
            var observer = DispatchProxy.Create<IWindowTfuStateObserver, FakeProxy>();
            ((FakeProxy)(object)observer).Values["IsAgreementAccepted"] = accountAccepted;
            return new WindowTfuStateMachine(observer, manager, environment);
        }

        private static List<TfuState> Walk(WindowTfuStateMachine machine)
        {
            var states = new List<TfuState>();
            while (machine.CurrentState != TfuState.Finished && states.Count < 10)
            {
                machine.Continue();
                states.Add(machine.CurrentState);
            }
            return states;
        }

        [Fact]
        public void InAGdprRegionEachAgreementHasItsPageInTheFixedOrder()
        {
            var machine = Create(gdpr: true, mainEulaAccepted: false, accountAccepted: true, "marketing", "ksn", "eula");

            Assert.Equal(
                new[] { TfuState.Welcome, TfuState.GdprEulaForAcceptOnly, TfuState.GdprKsnForAccept, TfuState.GdprMarketingForAccept, TfuState.Finished },
                Walk(machine));
        }

        [Fact]
        public void ElsewhereTheAgreementsShareOnePageAndAnAcceptedMainEulaIsNotAskedAgain()
        {
            Assert.Equal(
                new[] { TfuState.Welcome, TfuState.AgreementsForAccept, TfuState.Finished },
                Walk(Create(gdpr: false, mainEulaAccepted: true, accountAccepted: true, "eula", "ksn")));
            Assert.Equal(
                new[] { TfuState.Welcome, TfuState.Finished },
                Walk(Create(gdpr: false, mainEulaAccepted: true, accountAccepted: true, "eula")));
        }

        [Theory]
        [InlineData(false, new[] { TfuState.Welcome, TfuState.GdprMyDaldarioForAccept, TfuState.MyDaldarioDeclineConfirmation, TfuState.Finished })]
        [InlineData(true, new[] { TfuState.Welcome, TfuState.GdprMyDaldarioForAccept, TfuState.Finished })]
        public void ADeclinedAccountAgreementAsksForConfirmationOnce(bool accepted, TfuState[] expected)
        {
            Assert.Equal(expected, Walk(Create(gdpr: true, mainEulaAccepted: false, accountAccepted: accepted, "account")));
        }

        [Fact]
        public void BackReturnsToThePreviousAgreementButNotBeforeTheFirst()
        {
            var machine = Create(gdpr: true, mainEulaAccepted: false, accountAccepted: true, "ksn", "marketing");
            machine.Continue();
            machine.Continue();
            Assert.False(machine.CanBack());
            machine.Continue();

            Assert.True(machine.CanBack());
            machine.Back();

            Assert.Equal(TfuState.GdprKsnForAccept, machine.CurrentState);
        }
    }
}
