using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using Xunit;

namespace NorveVia.Tests.Framework
{
    /// <summary>
    /// A type registration for an interface that is already registered replaces the earlier one
    /// with its own implementation and lifetime instead of keeping the old lifetime.
    /// </summary>
    public class TypeRegistrationDescriptorTests
    {
        public interface IService
        {
        }

        public sealed class ServiceA : IService
        {
        }

        public sealed class ServiceB : IService
        {
        }

        [Fact]
        public void ARepeatedRegistrationTakesTheNewImplementationAndLifetime()
        {
            var container = new UnityContainer();
            new TypeRegistrationDescriptor(typeof(IService), typeof(ServiceA), LifetimeType.Singleton).ApplyTo(container);
            Assert.Same(container.Resolve<IService>(), container.Resolve<IService>());

            new TypeRegistrationDescriptor(typeof(IService), typeof(ServiceB), LifetimeType.Transient).ApplyTo(container);

            var first = Assert.IsType<ServiceB>(container.Resolve<IService>());
            Assert.NotSame(first, container.Resolve<IService>());
        }
    }
}
