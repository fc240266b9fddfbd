using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.UI.Core.Agreements;
using NorveVia.Zalsalio.UI.Agreements.Services;
using NorveVia.Zalsalio.UI.B2C.Wizards.Agreements.Services;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Wizards.Agreements.Services;
using Xunit;

namespace NorveVia.Tests.Products
{
    /// <summary>
    /// 052's consumer agreements wizard, as the host asks it whether to run: a new marketing agreement,
    /// or an existing privacy policy the settings flag shows without a EULA update, is new; a rejected
    /// marketing agreement or existing privacy policy is rejected. (The EULA checks are the host base's,
    /// a stand-in here, so they are not tested.)
    /// </summary>
    public class B2CAgreementsWizardTests
    {
        private sealed class Launcher : IAgreementsWizardViewLauncher
        {
        }

        private sealed class FakeAgreement : UiAgreement
        {
            public FakeAgreement(AcceptanceState state) => State = state;

            public override AcceptanceState State { get; }

            public override void Accept() => throw new NotSupportedException();

            public override void Reject() => throw new NotSupportedException();
        }

        /// <summary>
        /// Each type's latest agreement (a type without one has no agreement, and asking for its latest
        /// version fails) and the types that have a new one.
        /// </summary>
        private sealed class FakeAgreementsProvider : IUiAgreementsProvider
        {
            public Dictionary<AgreementType, FakeAgreement> Latest { get; } = new Dictionary<AgreementType, FakeAgreement>();

            public HashSet<AgreementType> New { get; } = new HashSet<AgreementType>();

            public event EventHandler AgreementsChanged { add { } remove { } }

            public bool HasNewAgreements(AgreementType type) => New.Contains(type);

            public bool AgreementExists(AgreementType type) => Latest.ContainsKey(type);

            public UiAgreement GetLatestAgreement(AgreementType type) => Latest[type];

            public bool TryGetOldAgreement(AgreementType type, out UiAgreement agreement) => throw new NotSupportedException();

            public void RejectAgreementWithOldOnes(AgreementType type) => throw new NotSupportedException();
        }

        private sealed class Settings : ISettingsManager
        {
            public bool ShowPolicyWithoutEula { get; set; }

            public T GetSetting<T>(string name) =>
                (T)(object)(name == "NeedToShowDpdpWithoutEulaUpdate" && ShowPolicyWithoutEula);
        }

        private static IAgreementsWizardController Create(FakeAgreementsProvider provider, bool showPolicyWithoutEula = false)
        {
            provider.Latest.TryAdd(AgreementType.Eula, new FakeAgreement(AcceptanceState.Accepted));
            provider.Latest.TryAdd(AgreementType.Marketing, new FakeAgreement(AcceptanceState.Accepted));
            return new AgreementsWizard(new Launcher(), provider, new Settings { ShowPolicyWithoutEula = showPolicyWithoutEula });
        }

        [Theory]
        [InlineData(AgreementType.Marketing, false, false, true)]
        [InlineData(AgreementType.Ksn, true, true, true)]
        [InlineData(AgreementType.Ksn, true, false, false)]
        [InlineData(AgreementType.Ksn, false, true, false)]
        public void NewAgreementsAreANewMarketingOrAPolicyShownWithoutEula(AgreementType newOne, bool policyExists, bool showPolicyWithoutEula, bool expected)
        {
            var provider = new FakeAgreementsProvider();
            provider.New.Add(newOne);
            if (policyExists)
            {
                provider.Latest[AgreementType.PrivacyPolicy] = new FakeAgreement(AcceptanceState.Accepted);
            }

            Assert.Equal(expected, Create(provider, showPolicyWithoutEula).HasNewAgreements);
        }

        [Theory]
        [InlineData(AgreementType.Marketing, true)]
        [InlineData(AgreementType.PrivacyPolicy, true)]
        [InlineData(AgreementType.Ksn, false)]
        public void ARejectedMarketingOrExistingPolicyCountsAsRejected(AgreementType rejected, bool expected)
        {
            var provider = new FakeAgreementsProvider();
            provider.Latest[rejected] = new FakeAgreement(AcceptanceState.Rejected);

            Assert.Equal(expected, Create(provider).HasRejectedAgreements);
        }
    }
}
