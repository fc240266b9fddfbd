using System;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Overrides;
using Xunit;

namespace NorveVia.Tests.Framework
{
    public class UnityContainerTests
    {
        public interface IService
        {
        }

        public sealed class Service : IService, IDisposable
        {
            public bool IsDisposed { get; private set; }

            public void Dispose() => IsDisposed = true;
        }

        public sealed class OtherService : IService
        {
        }

        public sealed class Consumer
        {
            public Consumer(IService first, IService second, string title = "none")
            {
                First = first;
                Second = second;
                Title = title;
            }

            public IService First { get; }

            public IService Second { get; }

            public string Title { get; }
        }

        public sealed class Holder
        {
            public Holder(Consumer consumer, IService service)
            {
                Consumer = consumer;
                Service = service;
            }

            public Consumer Consumer { get; }

            public IService Service { get; }
        }

        public sealed class Cycle
        {
            public Cycle(Cycle other)
            {
            }
        }

        [Fact]
        public void TransientBuildsEachTimeAndSingletonOnce()
        {
            var container = new UnityContainer();
            container.RegisterType<IService, Service>(LifetimeType.Transient);
            Assert.NotSame(container.Resolve<IService>(), container.Resolve<IService>());

            container.RegisterType<IService, Service>(LifetimeType.Singleton);
            Assert.Same(container.Resolve<IService>(), container.Resolve<IService>());
        }

        [Fact]
        public void ChildSharesSingletonsButBuildsItsOwnHierarchicalInstances()
        {
            var parent = new UnityContainer();
            parent.RegisterType<Service>(LifetimeType.Singleton);
            parent.RegisterType<OtherService>(LifetimeType.Hierarchical);
            var child = parent.CreateChildContainer();

            Assert.Same(parent.Resolve<Service>(), child.Resolve<Service>());
            Assert.NotSame(parent.Resolve<OtherService>(), child.Resolve<OtherService>());
            Assert.Same(child.Resolve<OtherService>(), child.Resolve<OtherService>());
            Assert.Same(child, child.Resolve<IUnityContainer>());
        }

        [Fact]
        public void PerResolveIsSharedWithinOneGraphOnly()
        {
            var container = new UnityContainer();
            container.RegisterType<IService, Service>(LifetimeType.PerResolve);

            var consumer = container.Resolve<Consumer>();
            Assert.Same(consumer.First, consumer.Second);
            Assert.NotSame(consumer.First, container.Resolve<Consumer>().First);
        }

        [Fact]
        public void ExternallyKeepsTheInstanceOnlyWhileOthersHoldIt()
        {
            var container = new UnityContainer();
            container.RegisterType<IService, Service>(LifetimeType.Externally);

            var held = container.Resolve<IService>();
            Assert.Same(held, container.Resolve<IService>());
            GC.KeepAlive(held);
        }

        [Fact]
        public void MapFollowsTheLifetimeOfItsTarget()
        {
            var container = new UnityContainer();
            container.RegisterType<Service>(LifetimeType.Singleton);
            container.MapInterface<IService, Service>();

            Assert.Same(container.Resolve<Service>(), container.Resolve<IService>());
        }

        [Fact]
        public void OverrideTypeReplacesTheRegistration()
        {
            var container = new UnityContainer();
            container.RegisterType<IService, Service>(LifetimeType.Singleton);
            container.OverrideType(typeof(IService), typeof(OtherService), LifetimeType.Transient);

            Assert.IsType<OtherService>(container.Resolve<IService>());
            Assert.True(container.IsTypeRegistered(typeof(IService)));
            Assert.False(container.IsTypeRegistered(typeof(IService), "named"));
        }

        [Fact]
        public void OverridesReplaceParametersThroughoutTheGraph()
        {
            var container = new UnityContainer();
            container.RegisterType<IService, Service>();
            var given = new OtherService();

            var holder = container.Resolve<Holder>(new DependencyOverride<IService>(given), new ParameterOverride("title", "given"));
            Assert.Same(given, holder.Service);
            Assert.Same(given, holder.Consumer.First);
            Assert.Equal("given", holder.Consumer.Title);

            var onConsumerOnly = container.Resolve<Holder>(new DependencyOverrides { { typeof(IService), given } }.OnType<Consumer>());
            Assert.Same(given, onConsumerOnly.Consumer.First);
            Assert.IsType<Service>(onConsumerOnly.Service);
        }

        [Fact]
        public void OptionalParameterKeepsItsDefaultUnlessRegistered()
        {
            var container = new UnityContainer();
            container.RegisterType<IService, Service>();
            Assert.Equal("none", container.Resolve<Consumer>().Title);

            container.RegisterInstance("registered");
            Assert.Equal("registered", container.Resolve<Consumer>().Title);
        }

        [Fact]
        public void FactoryAndInjectionConstructorBuildTheInstance()
        {
            var container = new UnityContainer();
            container.RegisterType<IService, Service>();
            container.RegisterType(typeof(object), typeof(object), LifetimeType.Transient, "view",
                new InjectionFactory((c, overrides) => c.Resolve<IService>(overrides)));
            Assert.IsType<Service>(container.Resolve<object>("view"));

            container.RegisterType<OtherService>(LifetimeType.Singleton);
            container.RegisterType<Consumer>(new InjectionConstructor(new ResolvedParameter<OtherService>(), new ResolvedParameter<IService>(), "fixed"));
            var consumer = container.Resolve<Consumer>();
            Assert.Same(container.Resolve<OtherService>(), consumer.First);
            Assert.Equal("fixed", consumer.Title);
        }

        [Fact]
        public void FuncAndLazyDeferTheResolve()
        {
            var container = new UnityContainer();
            container.RegisterType<IService, Service>(LifetimeType.Singleton);

            var factory = container.Resolve<Func<IService>>();
            var lazy = container.Resolve<Lazy<IService>>();
            Assert.Same(factory(), lazy.Value);
        }

        [Fact]
        public void UnresolvableRequestsFail()
        {
            var container = new UnityContainer();
            Assert.Throws<ResolutionFailedException>(() => container.Resolve<IService>());
            Assert.Throws<ResolutionFailedException>(() => container.Resolve<Consumer>());
            Assert.Throws<ResolutionFailedException>(() => container.Resolve<Cycle>());
            Assert.Throws<ArgumentException>(() => container.RegisterType(typeof(IService), typeof(Consumer), LifetimeType.Transient, null));
        }

        [Fact]
        public void DisposeDisposesOwnedSingletonsOnly()
        {
            var container = new UnityContainer();
            container.RegisterType<Service>(LifetimeType.Singleton);
            var external = new Service();
            container.RegisterInstance<IService>(external);

            var owned = container.Resolve<Service>();
            container.Dispose();

            Assert.True(owned.IsDisposed);
            Assert.False(external.IsDisposed);
            Assert.Throws<ObjectDisposedException>(() => container.Resolve<Service>());
        }
    }
}
