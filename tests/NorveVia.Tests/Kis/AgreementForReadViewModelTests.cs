using System.Collections.Generic;
using System.Reflection;
using NorveVia.Kis.UI.Agreements.ForRead.ViewModel;
using NorveVia.Platform.UI.Shell.Agreements.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// The page for reading an agreement serves every agreement with one view model, so each
    /// navigation must tell the view that the shown agreement changed.
    /// </summary>
    public class AgreementForReadViewModelTests
    {
        private sealed class Environment : NorveVia.UI.Core.Services.ProductEnvironment
        {
            protected override string GetVariable(string name, string defaultValue) => defaultValue;
        }

        [Fact]
        public void NavigatingToAnotherAgreementTellsTheViewItsTextAndTypeChanged()
        {
            var proxy = DispatchProxy.Create<IAgreementsManagerProxy, FakeProxy>();
            ((FakeProxy)(object)proxy).Values["GetAgreementsIdsMap"] = new Dictionary<AgreementType, string>
            {
                [AgreementType.Eula] = "eula", [AgreementType.PrivacyPolicy] = "privacy",
            };
            ((FakeProxy)(object)proxy).Values["GetAcceptanceFact"] = new AcceptanceFactProxy();
            var agreementsManager = new AgreementsManager(proxy, new Environment());
            var brinenoAgreementsManager = new BrinenoAgreementsManager(agreementsManager, DispatchProxy.Create<IActiveLicenseStateProvider, FakeProxy>());
            var agreement = AgreementType.Eula;
            var viewModel = new AgreementForReadViewModel(agreementsManager, brinenoAgreementsManager,
                _ => new Dictionary<string, object> { [AgreementForReadViewModel.AgreementTypeParameter] = agreement });
            viewModel.OnNavigatedTo(null);
            var changed = new List<string>();
            viewModel.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

            agreement = AgreementType.PrivacyPolicy;
            viewModel.OnNavigatedTo(null);

            Assert.Equal(AgreementType.PrivacyPolicy, viewModel.Agreement);
            Assert.Contains(nameof(AgreementForReadViewModel.Text), changed);
            Assert.Contains(nameof(AgreementForReadViewModel.Agreement), changed);
        }
    }
}
