using System;
using System.IO;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using Xunit;

namespace NorveVia.Tests.Core
{
    public interface IEntryPointTarget
    {
    }

    public sealed class EntryPointTarget : IEntryPointTarget
    {
    }

    public interface INotImplementedAnywhere
    {
    }

    [Collection(nameof(CoreEntryPoint))]
    public class CoreEntryPointTests
    {
        // The test assembly lies next to evvivo.ui.core.netlegacy.dll, so it is found by name as a
        // product assembly is.
        private const string ThisAssembly = "NorveVia.Tests";

        [Fact]
        public void RegisterByAssemblyName_FindsTheImplementationInTheNamedAssemblyAndRegistersIt()
        {
            CoreEntryPoint.Container = new UnityContainer();

            var resolved = CoreEntryPoint.RegisterByAssemblyName<IEntryPointTarget>(ThisAssembly, LifetimeType.Singleton);

            Assert.IsType<EntryPointTarget>(resolved);
            Assert.Same(resolved, CoreEntryPoint.Container.Resolve<IEntryPointTarget>());
        }

        [Fact]
        public void RegisterByAssemblyName_WithoutLifetime_RegistersATransient()
        {
            CoreEntryPoint.Container = new UnityContainer();

            var resolved = CoreEntryPoint.RegisterByAssemblyName<IEntryPointTarget>(ThisAssembly);

            Assert.NotSame(resolved, CoreEntryPoint.Container.Resolve<IEntryPointTarget>());
        }

        [Fact]
        public void RegisterByAssemblyName_AssemblyWithoutImplementation_ThrowsAndRegistersNothing()
        {
            CoreEntryPoint.Container = new UnityContainer();

            Assert.Throws<GuardException>(() => CoreEntryPoint.RegisterByAssemblyName<INotImplementedAnywhere>(ThisAssembly));
            Assert.False(CoreEntryPoint.Container.IsTypeRegistered<INotImplementedAnywhere>());
        }

        [Fact]
        public void TypeFinder_MissingAssembly_ThrowsFileNotFound()
        {
            Assert.Throws<FileNotFoundException>(() => TypeFinder.FindTypeByAssemblyName<IEntryPointTarget>("evvivo.no.such.assembly"));
        }

        [Fact]
        public void LoadAdjacentAssembly_TakesTheNameWithOrWithoutDllExtension()
        {
            var netlegacy = typeof(TypeFinder).Assembly;

            Assert.Same(typeof(CoreEntryPointTests).Assembly, netlegacy.LoadAdjacentAssembly(ThisAssembly));
            Assert.Same(typeof(CoreEntryPointTests).Assembly, netlegacy.LoadAdjacentAssembly(ThisAssembly + ".DLL"));
        }
    }
}
