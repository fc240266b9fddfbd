using System;
using NorveVia.Kis.UI;
using NorveVia.Platform.UI.Shell;
using NorveVia.UI.Core;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class StartPathTests
    {
        [Fact]
        public void TheLoadersLookup_FindsTheKesEntryPointAndItsPreloadInTheNamedAssembly()
        {
            // What the loader's EntryPointPreload does before it calls Preload.
            Type entryPoint = TypeFinder.FindTypeByAssemblyName<PlatformEntryPoint>("evvivo.kes.ui.loader");

            Assert.Equal("NorveVia.Kes.UI.KesEntryPoint", entryPoint.FullName);
            Assert.NotNull(entryPoint.GetMethod("Preload", new[] { typeof(ShellStartupParameters) }));
        }

        [Fact]
        public void TheLoadersLookup_FindsTheKartEntryPointInTheNamedAssembly()
        {
            Type entryPoint = TypeFinder.FindTypeByAssemblyName<PlatformEntryPoint>("evvivo.kart.ui");

            Assert.Equal("NorveVia.Kart.UI.EntryPoint", entryPoint.FullName);
            Assert.NotNull(entryPoint.GetMethod("Preload", new[] { typeof(ShellStartupParameters) }));
        }
    }
}
