using System;
using System.Collections.Generic;
using NorveVia.UI.Core;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.IoC;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class EkaServiceContainerExtensionsTests
    {
        public interface IProbeService : IUnknownInterface { }

        private sealed class ProbeService : IProbeService
        {
            public uint Id;
            public T QueryInterface<T>() => (T)(object)this;
        }

        private sealed class Locator : IRemoteServiceLocator
        {
            public readonly List<uint> Asked = new List<uint>();
            public bool Available = true;
            public T QueryInterface<T>() => (T)(object)this;
            public T GetInterface<T>() where T : IUnknownInterface => GetInterface<T>(0u);
            public T GetInterface<T>(uint serviceKey) where T : IUnknownInterface { Asked.Add(serviceKey); return (T)(object)new ProbeService { Id = serviceKey }; }
            public bool IsAvailable<T>() where T : IUnknownInterface => Available;
            public bool IsAvailable<T>(uint serviceKey) where T : IUnknownInterface => Available;
            public object GetInterface(Type serviceInterface) => throw new NotSupportedException();
            public object GetInterface(Type serviceInterface, uint serviceKey) => throw new NotSupportedException();
            public bool IsAvailable(Type serviceInterface) => Available;
            public bool IsAvailable(Type serviceInterface, uint serviceKey) => Available;
        }

        [Fact]
        public void RegisteredServiceIsAskedFromTheRemoteLocatorByItsId()
        {
            var container = new UnityContainer();
            var locator = new Locator();
            container.RegisterInstance<IRemoteServiceLocator>(locator);
            container.RegisterEkaService<IProbeService>(42u);

            Assert.Equal(42u, ((ProbeService)container.Resolve<IProbeService>()).Id);
            Assert.Equal(new[] { 42u }, locator.Asked);
        }

        [Fact]
        public void OptionalServiceFollowsConditionAndLocatorAvailability()
        {
            var container = new UnityContainer();
            var locator = new Locator();
            var condition = true;
            container.RegisterInstance<IRemoteServiceLocator>(locator);
            container.RegisterEkaOptionalService<IProbeService>(() => condition);
            var optional = container.Resolve<OptionalService<IProbeService>>();

            Assert.True(optional.IsAvailable);
            Assert.NotNull(optional.ServiceInstance);
            condition = false;
            Assert.False(optional.IsAvailable);
            condition = true;
            locator.Available = false;
            Assert.Throws<NotSupportedException>(() => optional.ServiceInstance);
        }
    }
}
