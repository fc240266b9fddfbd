extern alias ksde;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ksde::NorveVia.Ksde.UI.TfuAgreements.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Services;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// Ksde's agreements after a product update: their texts are shown when the EULA must be shown or in a
    /// GDPR region, and otherwise the EULA is not asked again; the welcome message needs the texts shown and
    /// a changed agreement; accepting records only agreements that keep acceptance facts and always clears
    /// the update notice.
    /// </summary>
    public class SilentUpdateServiceTests
    {
        private sealed class Environment : ProductEnvironment
        {
            protected override string GetVariable(string name, string defaultValue) => defaultValue;
        }

        private sealed class Legal : ILegalAspectsService
        {
            public bool ShowEulaNecessarily { get; set; }

            public bool ShowKsnAgreementNecessarily => false;
        }

        private sealed class Agreements : IAgreementsManagerProxy
        {
            public bool Gdpr;
            public List<string> Registered = new List<string>();
            public bool HasChangedTfuAgreements => false;
            public event Action<AcceptanceFactProxy> OnAcceptanceFactChanged { add { } remove { } }
            public void RegisterAcceptanceFact(AcceptanceFactProxy fact) => Registered.Add($"{fact.AgreementId}:{fact.Accepted}");
            public bool RegisterAcceptanceFactSync(AcceptanceFactProxy fact) => throw new NotSupportedException();
            public bool RegisterAcceptanceFactsSync(IEnumerable<AcceptanceFactProxy> facts) => throw new NotSupportedException();
            public AcceptanceFactProxy GetAcceptanceFact(string agreement) => throw new NotSupportedException();
            public AcceptanceFactProxy GetMainAcceptanceFact(string agreement) => throw new NotSupportedException();
            public AgreementProxy[] GetAllAgreements() => [];
            public List<string> GetTfuAgreementsForRead() => [];
            public List<string> GetChangedAfterTfuAgreements() => [];
            public string GetAgreementPath(string type) => null;
            public string GetAgreementPathForFeatureSet(FeatureSet targetFeatureSet, string type) => null;
            public string GetAcceptedAgreementPath(string type) => null;
            public bool AreAgreementsEqual(string type, FeatureSet featureSet1, FeatureSet featureSet2) => true;
            public bool IsGdprRegion() => Gdpr;
            public Dictionary<AgreementType, string> GetAgreementsIdsMap() => new() { [AgreementType.Eula] = "eula", [AgreementType.Ksn] = "ksn" };
        }

        private static (SilentUpdateService, FakeProxy, Agreements) Create(bool showEula, bool gdpr, params string[] changedIds)
        {
            var facade = DispatchProxy.Create<IProductUpdateFacade, FakeProxy>();
            var fake = (FakeProxy)(object)facade;
            fake.Values["GetAgreementIdsToShowAfterSuccessfullUpgrade"] = changedIds.ToList();
            var agreements = new Agreements { Gdpr = gdpr };
            var manager = new AgreementsManager(agreements, new Environment());
            return (new SilentUpdateService(() => facade, () => new Legal { ShowEulaNecessarily = showEula }, () => manager), fake, agreements);
        }

        [Theory]
        [InlineData(true, false, new[] { AgreementType.Eula, AgreementType.Ksn })]
        [InlineData(false, true, new[] { AgreementType.Eula, AgreementType.Ksn })]
        [InlineData(false, false, new[] { AgreementType.Ksn })]
        public void TheEulaIsAskedAgainOnlyWhenTheTextsAreShown(bool showEula, bool gdpr, AgreementType[] expected)
        {
            var (service, _, _) = Create(showEula, gdpr);

            Assert.Equal(expected, service.GetAgreementsToAccept(new[] { AgreementType.Eula, AgreementType.Ksn }));
        }

        [Theory]
        [InlineData(true, new[] { "ksn" }, true)]
        [InlineData(true, new string[0], false)]
        [InlineData(false, new[] { "ksn" }, false)]
        public void TheWelcomeMessageNeedsTheTextsShownAndAChangedAgreement(bool gdpr, string[] changedIds, bool expected)
        {
            var (service, _, _) = Create(false, gdpr, changedIds);

            Assert.Equal(expected, service.ShouldShowWelcomeMessage());
        }

        [Fact]
        public void ChangedAgreementsAreReadByTheirIdsAndAcceptingSkipsOnesWithoutFacts()
        {
            var (service, facade, agreements) = Create(true, false, "ksn", "eula");

            Assert.Equal(new[] { AgreementType.Ksn, AgreementType.Eula }, service.GetChangedAgreements());

            service.SetAccepted(new[] { AgreementType.Dpdp, AgreementType.Eula });

            Assert.Equal(new[] { "eula:True" }, agreements.Registered);
            Assert.True(facade.Args.ContainsKey("ResetShouldShowSuccessfullyUpgraded"));
        }
    }
}
