using System;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using Xunit;

namespace NorveVia.Tests.Framework
{
    /// <summary>
    /// The container and the stage graph as the bootstrappers use them: stages registered under their
    /// bases, run through the graph and waited on by their concrete types; services mapped to a class
    /// that constructors take by class; factories with arguments.
    /// </summary>
    public sealed class UnityContainerTests
    {
        public abstract class InfrastructureStageBase : BaseInitializationStage
        {
        }

        public sealed class InfrastructureStage : InfrastructureStageBase
        {
            protected override void Run(IUnityContainer container)
            {
            }
        }

        public abstract class AppStageBase : BaseInitializationStage
        {
        }

        public sealed class AppStage : AppStageBase
        {
            protected override void Run(IUnityContainer container)
            {
            }
        }

        public interface INavigationService
        {
        }

        public sealed class RegionNavigationService : INavigationService
        {
            public RegionNavigationService(string regionName)
            {
                RegionName = regionName;
            }

            public string RegionName { get; }
        }

        public sealed class WindowContainer
        {
            public WindowContainer(RegionNavigationService navigationService)
            {
                NavigationService = navigationService;
            }

            public RegionNavigationService NavigationService { get; }
        }

        public sealed class Dependency
        {
        }

        public sealed class Feature
        {
            public Feature(string id, int order, Dependency dependency)
            {
                Id = id;
                Order = order;
            }

            public string Id { get; }

            public int Order { get; }
        }

        private readonly UnityContainer _container = new UnityContainer();

        [Fact]
        public void TheStageTheGraphRunsIsTheOneItsConcreteTypeResolvesTo()
        {
            _container.RegisterType<IInitializationStagesConfiguration, InitializationStagesConfiguration>();
            var stagesConfiguration = _container.Resolve<IInitializationStagesConfiguration>();
            _container.RegisterType<InfrastructureStageBase, InfrastructureStage>(LifetimeType.Transient);
            _container.RegisterType<AppStageBase, AppStage>(LifetimeType.Transient);
            stagesConfiguration.RegisterStage<InfrastructureStageBase>().ContinueWith<AppStage>();

            stagesConfiguration.Run();

            Assert.True(Task.Run(() => _container.Resolve<AppStage>().WaitCompletion()).Wait(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public void ASingletonMappingGivesOneInstanceForBothKeys()
        {
            _container.RegisterType<AppStageBase, AppStage>(LifetimeType.Singleton);

            Assert.Same(_container.Resolve<AppStageBase>(), _container.Resolve<AppStage>());
        }

        [Fact]
        public void AMappingsFactoryBuildsItsTarget()
        {
            _container.RegisterType<INavigationService, RegionNavigationService>(
                LifetimeType.Singleton,
                new InjectionFactory(c => new RegionNavigationService("InnerMainWindowRegion")));

            var window = _container.Resolve<WindowContainer>();

            Assert.Equal("InnerMainWindowRegion", window.NavigationService.RegionName);
            Assert.Same(_container.Resolve<INavigationService>(), window.NavigationService);
        }

        [Fact]
        public void AFuncWithArgumentsBuildsItsResultWithThem()
        {
            var feature = _container.Resolve<Func<string, int, Feature>>()("id", 3);

            Assert.Equal(("id", 3), (feature.Id, feature.Order));
        }
    }
}
