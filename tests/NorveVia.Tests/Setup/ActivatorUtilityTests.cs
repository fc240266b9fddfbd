extern alias setupcore;
using System;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using setupcore::NorveVia.Setup.UI.Core.Ioc;
using Xunit;

namespace NorveVia.Tests.Setup
{
    /// <summary>
    /// 036's view activation for the setup's pages: the public constructor's parameters come from
    /// an override of their type first, else from the container, which sees the same overrides.
    /// </summary>
    public class ActivatorUtilityTests
    {
        public interface IBackend
        {
        }

        public sealed class Backend : IBackend
        {
        }

        public sealed class Presenter
        {
            public Presenter(IBackend backend) => Backend = backend;

            public IBackend Backend { get; }
        }

        public sealed class Page
        {
            public Page(IBackend backend, Presenter presenter)
            {
                Backend = backend;
                Presenter = presenter;
            }

            public IBackend Backend { get; }

            public Presenter Presenter { get; }
        }

        public sealed class Hidden
        {
            private Hidden()
            {
            }
        }

        [Fact]
        public void OverrideWinsAndReachesNestedDependencies()
        {
            var container = new UnityContainer();
            container.RegisterType<IBackend, Backend>();
            var given = new Backend();

            var page = (Page)ActivatorUtility.Resolve(typeof(Page), container, new DependencyOverride(typeof(IBackend), given));

            Assert.Same(given, page.Backend);
            Assert.Same(given, page.Presenter.Backend);
        }

        [Fact]
        public void WithoutOverrideTheContainerGivesTheParameters()
        {
            var container = new UnityContainer();
            container.RegisterType<IBackend, Backend>();

            var page = (Page)ActivatorUtility.Resolve(typeof(Page), container);

            Assert.IsType<Backend>(page.Backend);
            Assert.NotNull(page.Presenter);
        }

        [Fact]
        public void TypeWithoutPublicConstructorIsRefused()
        {
            Assert.Throws<InvalidOperationException>(() => ActivatorUtility.Resolve(typeof(Hidden), new UnityContainer()));
        }
    }
}
