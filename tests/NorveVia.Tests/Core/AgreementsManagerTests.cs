using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Services;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// Agreement acceptance: the feature agreement follows the account agreement, the user's
    /// choices are remembered for the session and the caches, and a fact the service pushes
    /// replaces the cached answer.
    /// </summary>
    public class AgreementsManagerTests
    {
        private sealed class Environment : ProductEnvironment
        {
            protected override string GetVariable(string name, string defaultValue) => defaultValue;
        }

        private sealed class Proxy : IAgreementsManagerProxy
        {
            public readonly List<string> Registered = new List<string>();
            public List<string> TfuForRead = new List<string>();
            public int Asked;
            public bool HasChangedTfuAgreements => false;
            public event Action<AcceptanceFactProxy> OnAcceptanceFactChanged;
            public void Push(string id, bool accepted) => OnAcceptanceFactChanged?.Invoke(new AcceptanceFactProxy { AgreementId = id, Accepted = accepted });
            public void RegisterAcceptanceFact(AcceptanceFactProxy fact) => Registered.Add($"{fact.AgreementId}={fact.Accepted}");
            public bool RegisterAcceptanceFactSync(AcceptanceFactProxy fact) { RegisterAcceptanceFact(fact); return true; }
            public bool RegisterAcceptanceFactsSync(IEnumerable<AcceptanceFactProxy> facts) { facts.ToList().ForEach(RegisterAcceptanceFact); return true; }
            public AcceptanceFactProxy GetAcceptanceFact(string agreement) { Asked++; return new AcceptanceFactProxy { AgreementId = agreement }; }
            public AcceptanceFactProxy GetMainAcceptanceFact(string agreement) { Asked++; return new AcceptanceFactProxy { AgreementId = agreement }; }
            public AgreementProxy[] GetAllAgreements() => new[] { new AgreementProxy { Id = "eula" }, new AgreementProxy { Id = "md" }, new AgreementProxy { Id = "mdf" } };
            public List<string> GetTfuAgreementsForRead() => TfuForRead;
            public List<string> GetChangedAfterTfuAgreements() => new List<string>();
            public string GetAgreementPath(string type) => null;
            public string GetAgreementPathForFeatureSet(FeatureSet targetFeatureSet, string type) => null;
            public string GetAcceptedAgreementPath(string type) => null;
            public bool AreAgreementsEqual(string type, FeatureSet featureSet1, FeatureSet featureSet2) => true;
            public bool IsGdprRegion() => false;
            public Dictionary<AgreementType, string> GetAgreementsIdsMap() => new()
            {
                [AgreementType.Eula] = "eula", [AgreementType.MyDaldario] = "md", [AgreementType.MyDaldarioFeatures] = "mdf",
            };
        }

        private readonly Proxy _proxy = new Proxy();

        [Fact]
        public void AUserChoiceForTheAccountAgreementAlsoSetsTheFeatureAgreementAndIsCached()
        {
            var manager = new AgreementsManager(_proxy, new Environment());
            var changed = new List<AgreementType>();
            manager.OnAgreementAcceptanceChangedByUser += (_, e) => changed.Add(e.AgreementType);

            manager.SetAcceptance(AgreementType.MyDaldario, true);

            Assert.Equal(new[] { "md=True", "mdf=True" }, _proxy.Registered);
            Assert.Equal(new[] { AgreementType.MyDaldario, AgreementType.MyDaldarioFeatures }, changed);
            Assert.True(manager.IsAgreementAccepted(AgreementType.MyDaldarioFeatures));
            Assert.True(manager.IsMainAgreementAccepted(AgreementType.MyDaldario));
            Assert.Equal(0, _proxy.Asked);
            Assert.True(manager.IsAgreementAcceptedInCurrentSession(AgreementType.MyDaldarioFeatures));

            manager.SetAcceptance(AgreementType.MyDaldario, false);
            Assert.False(manager.IsAgreementAcceptedInCurrentSession(AgreementType.MyDaldario));
        }

        [Fact]
        public void ABatchRegistersAcceptedBeforeDeclinedAndADeclinedAccountTakesTheFeaturesWithIt()
        {
            var manager = new AgreementsManager(_proxy, new Environment());
            manager.SetAcceptancesSync(null, new List<AgreementType> { AgreementType.MyDaldario });
            _proxy.Registered.Clear();

            Assert.True(manager.SetAcceptancesSync(new List<AgreementType> { AgreementType.Eula }, new List<AgreementType> { AgreementType.MyDaldario }));

            Assert.Equal(new[] { "eula=True", "md=False", "mdf=False" }, _proxy.Registered);
            Assert.True(manager.IsAgreementAcceptedInCurrentSession(AgreementType.Eula));
            Assert.False(manager.IsAgreementAcceptedInCurrentSession(AgreementType.MyDaldarioFeatures));
        }

        [Fact]
        public void APushedFactReplacesTheCachedAnswerAndAnUnknownIdIsIgnored()
        {
            var manager = new AgreementsManager(_proxy, new Environment());
            var changed = new List<string>();
            manager.OnAgreementAcceptanceChanged += (_, e) => changed.Add($"{e.AgreementType}={e.IsAccepted}");
            Assert.False(manager.IsAgreementAccepted(AgreementType.Eula));

            _proxy.Push("eula", true);
            _proxy.Push("other", true);

            Assert.True(manager.IsAgreementAccepted(AgreementType.Eula));
            Assert.Equal(new[] { "Eula=True" }, changed);
            Assert.Equal(1, _proxy.Asked);
        }

        [Fact]
        public void TheFeatureAgreementToReadAfterStartIsShownAsTheAccountAgreementOnce()
        {
            _proxy.TfuForRead = new List<string> { "mdf", "md", "eula" };

            Assert.Equal(new[] { AgreementType.MyDaldario, AgreementType.Eula },
                new AgreementsManager(_proxy, new Environment()).GetTfuAgreementTypesForRead());
        }
    }
}
