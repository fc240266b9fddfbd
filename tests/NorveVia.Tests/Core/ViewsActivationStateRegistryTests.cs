using NorveVia.UI.Core.Navigation;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class ViewsActivationStateRegistryTests
    {
        [Fact]
        public void AViewIsActiveFromItsFirstRegistrationUntilItIsUnregistered()
        {
            var registry = new ViewsActivationStateRegistry();
            var view = new object();
            var other = new object();

            registry.RegisterActiveView(view);
            registry.RegisterActiveView(view);
            registry.RegisterActiveView(other);
            Assert.True(registry.IsViewActive(view));

            registry.UnregisterActiveView(view);

            Assert.False(registry.IsViewActive(view));
            Assert.True(registry.IsViewActive(other));
            Assert.False(registry.IsViewActive(null));
        }
    }
}
