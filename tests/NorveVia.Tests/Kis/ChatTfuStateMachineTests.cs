using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NorveVia.Kis.UI.Agreements.Tfu.Chat.Services;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's terms update in the chat: every agreement to accept comes after Welcome, the
    /// agreements to read close the flow, and with nothing to show it is over before it starts.
    /// </summary>
    public class ChatTfuStateMachineTests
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
            public List<string> ForRead = new List<string>();
            public bool HasChangedTfuAgreements => Changed.Count > 0;
            public event Action<AcceptanceFactProxy> OnAcceptanceFactChanged { add { } remove { } }
            public void RegisterAcceptanceFact(AcceptanceFactProxy fact) { }
            public bool RegisterAcceptanceFactSync(AcceptanceFactProxy fact) => true;
            public bool RegisterAcceptanceFactsSync(IEnumerable<AcceptanceFactProxy> facts) => true;
            public AcceptanceFactProxy GetAcceptanceFact(string agreement) => new() { AgreementId = agreement };
            public AcceptanceFactProxy GetMainAcceptanceFact(string agreement) => new() { AgreementId = agreement, Accepted = true };
            public AgreementProxy[] GetAllAgreements() => [];
            public List<string> GetTfuAgreementsForRead() => ForRead;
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

        private static (ChatTfuStateMachine, FakeProxy) Create(bool gdpr, string[] changed, string[] forRead)
        {
            var environment = new ProductEnvironment(new Environment { Gdpr = gdpr }, ProductType.DaldarioInternetSecurity);
            var manager = new AgreementsManager(new Proxy { Changed = changed.ToList(), ForRead = forRead.ToList() }, environment);
            var observer = DispatchProxy.Create<ITfuStateObserver, FakeProxy>();
            ((FakeProxy)(object)observer).Values["IsAgreementAccepted"] = true;
            return (new ChatTfuStateMachine(observer, manager, environment), (FakeProxy)(object)observer);
        }

        private static List<TfuState> Walk(ChatTfuStateMachine machine)
        {
            var states = new List<TfuState>();
            while (machine.CurrentState != TfuState.Finished && states.Count < 10)
            {
                machine.Continue();
                states.Add(machine.CurrentState);
            }
            return states;
        }

        [Theory]
        [InlineData(true, new[] { TfuState.Welcome, TfuState.GdprKsnForAccept, TfuState.GdprMarketingForAccept, TfuState.AgreementsForRead, TfuState.Finished })]
        [InlineData(false, new[] { TfuState.Welcome, TfuState.AgreementsForAccept, TfuState.AgreementsForRead, TfuState.Finished })]
        public void AgreementsToAcceptFollowWelcome_AndTheOnesToReadCloseTheFlow(bool gdpr, TfuState[] expected)
        {
            var (machine, _) = Create(gdpr, new[] { "marketing", "ksn" }, new[] { "eula" });

            Assert.Equal(expected, Walk(machine));
        }

        [Fact]
        public void WithNothingToAccept_WelcomeLeadsToTheAgreementsToRead()
        {
            var (machine, observer) = Create(true, new string[0], new[] { "ksn" });

            Assert.Equal(new[] { TfuState.Welcome, TfuState.AgreementsForRead, TfuState.Finished }, Walk(machine));
            Assert.True(observer.Args.ContainsKey("OnFinished"));
        }

        [Fact]
        public void WithNothingToAcceptOrRead_TheFlowIsFinishedAtOnce_WithoutTellingTheObserver()
        {
            var (machine, observer) = Create(false, new string[0], new string[0]);

            Assert.Equal(TfuState.Finished, machine.CurrentState);
            Assert.False(observer.Args.ContainsKey("OnFinished"));
        }
    }
}
