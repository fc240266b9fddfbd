using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// Adjacent assemblies: a bare name gets ".dll" and is looked up beside the given assembly, a
    /// full path is taken as it is, and either way the assembly lands in the given one's context.
    /// </summary>
    public class AssemblyLoadContextExtensionsTests
    {
        [Fact]
        public void ABareNameIsLoadedBesideTheGivenAssemblyAndAFullPathAsItIs()
        {
            var netLegacy = typeof(AssemblyLoadContextExtensions).Assembly;
            var framework = typeof(Guard).Assembly;

            Assert.Same(framework, netLegacy.LoadAdjacentAssembly("evvivo.ui.framework"));
            Assert.Same(framework, netLegacy.LoadAdjacentAssembly(framework.Location));
        }
    }
}
