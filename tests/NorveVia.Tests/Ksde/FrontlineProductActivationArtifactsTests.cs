extern alias ksde;

using ksde::NorveVia.Ksde.UI.Activation.ViewModel;
using ksde::NorveVia.Ksde.UI.Services.Activation;
using ksde::NorveVia.Ksde.UI.Ucp.Service.AutoRegistration;
using NorveVia.UI.Framework.Eka.Optional;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    public class FrontlineProductActivationArtifactsTests
    {
        private sealed class Store : IActivationArtifacts
        {
            public bool Used;
            public bool GetAreUsed() => Used;
            public void SetAreUsed(bool areUsed) => Used = areUsed;
        }

        private static Option<AutoRegistrationParameters> Credentials() =>
            Option.Some(new AutoRegistrationParameters(default, "account", null));

        [Fact]
        public void TheFirstArtifactWinsUntilItIsCleared()
        {
            var artifacts = new FrontlineProductActivationArtifacts(new Store());
            var code = Option.Some(new ActivationViewModelParameters("CODE"));

            artifacts.CodeActivation = code;
            artifacts.AutoRegistrationCredentials = Credentials();
            Assert.False(artifacts.AutoRegistrationCredentials.HasValue);

            artifacts.ClearCodeActivation();
            artifacts.AutoRegistrationCredentials = Credentials();
            artifacts.CodeActivation = code;
            Assert.True(artifacts.AutoRegistrationCredentials.HasValue);
            Assert.False(artifacts.CodeActivation.HasValue);
        }

        [Fact]
        public void UsedArtifactsRefuseNewValuesButCanStillBeCleared()
        {
            var store = new Store();
            var artifacts = new FrontlineProductActivationArtifacts(store);
            artifacts.AutoRegistrationCredentials = Credentials();

            artifacts.Used = true;
            artifacts.ClearAutoRegistrationCredentials();
            artifacts.CodeActivation = Option.Some(new ActivationViewModelParameters("CODE"));

            Assert.True(store.Used);
            Assert.False(artifacts.AutoRegistrationCredentials.HasValue);
            Assert.False(artifacts.CodeActivation.HasValue);
        }
    }
}
