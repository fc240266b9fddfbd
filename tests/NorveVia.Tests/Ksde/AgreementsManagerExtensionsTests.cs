extern alias ksde;

using System;
using System.Collections.Generic;
using System.IO;
using ksde::NorveVia.Ksde.UI.Extensions;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Services;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    public class AgreementsManagerExtensionsTests
    {
        private sealed class Environment : ProductEnvironment
        {
            protected override string GetVariable(string name, string defaultValue) => defaultValue;
        }

        private sealed class Proxy : IAgreementsManagerProxy
        {
            public bool Accepted, MainAccepted;
            public string Path = string.Empty;
            public bool HasChangedTfuAgreements => false;
            public event Action<AcceptanceFactProxy> OnAcceptanceFactChanged { add { } remove { } }
            public void RegisterAcceptanceFact(AcceptanceFactProxy fact) { }
            public bool RegisterAcceptanceFactSync(AcceptanceFactProxy fact) => true;
            public bool RegisterAcceptanceFactsSync(IEnumerable<AcceptanceFactProxy> facts) => true;
            public AcceptanceFactProxy GetAcceptanceFact(string agreement) => new() { AgreementId = agreement, Accepted = Accepted };
            public AcceptanceFactProxy GetMainAcceptanceFact(string agreement) => new() { AgreementId = agreement, Accepted = MainAccepted };
            public AgreementProxy[] GetAllAgreements() => [];
            public List<string> GetTfuAgreementsForRead() => [];
            public List<string> GetChangedAfterTfuAgreements() => [];
            public string GetAgreementPath(string type) => Path;
            public string GetAgreementPathForFeatureSet(FeatureSet targetFeatureSet, string type) => Path;
            public string GetAcceptedAgreementPath(string type) => null;
            public bool AreAgreementsEqual(string type, FeatureSet featureSet1, FeatureSet featureSet2) => true;
            public bool IsGdprRegion() => false;
            public Dictionary<AgreementType, string> GetAgreementsIdsMap() => new() { [AgreementType.Eula] = "eula" };
        }

        [Theory]
        [InlineData(true, false, true)]
        [InlineData(true, true, false)]
        [InlineData(false, false, false)]
        public void PreviousVersionCountsOnlyWhenTheCurrentTextIsAcceptedButNotTheMainOne(bool accepted, bool mainAccepted, bool expected)
        {
            var manager = new AgreementsManager(new Proxy { Accepted = accepted, MainAccepted = mainAccepted }, new Environment());

            Assert.Equal(expected, manager.IsPreviousAgreementVersionAccepted(AgreementType.Eula));
        }

        [Fact]
        public void LoadAgreementReadsTheTextAndGivesEmptyForAMissingFile()
        {
            var file = System.IO.Path.GetTempFileName();
            File.WriteAllText(file, "terms");
            var proxy = new Proxy { Path = file };
            var manager = new AgreementsManager(proxy, new Environment());

            Assert.Equal("terms", manager.LoadAgreement(AgreementType.Eula));
            File.Delete(file);
            Assert.Equal(string.Empty, manager.LoadAgreement(AgreementType.Eula));
        }
    }
}
